/*
 * Extension methods for Unity UI components: attaching Button and Toggle handlers that also play a
 * click sound, and preparing strings for display by swapping spaces for non-breaking spaces and
 * forcing rich-text size tags to 16.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class UnityCompentsExt
{
    public static void AddListener(this Button btn, UnityAction call,int audioName = 7)
    {
        // The callback runs before the sound, so an exception in call skips the sound. audioName
        // is a sound table id, and 0 turns the sound off.
        UnityAction call1 = ()=> 
        {
            //添加音效
            if (call != null)
                call();
            if(audioName!=0)
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager,SoundVO>.Instance.GetSoundData(audioName).sound, 1f, false);
        };

        if (btn)
        {
            // Clears earlier runtime listeners so repeated calls replace the handler instead of
            // stacking; Inspector-assigned persistent listeners are not removed by this call.
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(call1);
        }

    }

    public static void AddListener(this Toggle toggle, UnityAction<bool> call , string audioName = "Audio/tongyongdianji")
    {
        UnityAction<bool> call1 = (bool b) =>
        {
            //添加音效
            if (call != null)
                call(b);
            SingleTonBase<AudioController>.Instance.SoundPlay(audioName, 1f, true);
        };
        if (toggle)
        {
            // Unlike the Button overload, earlier listeners are kept, so each call adds one more
            // handler and one more sound per change.
            toggle.onValueChanged.AddListener(call1);
        }
        else
        {
            Debug.LogError("toggle  组件为null");
        }
    }

    private static System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"size=(.+)");
    public static void SetValue(this Text text, string value)
    {
        if (text)
        {
            if (value == null)
            {
                Debug.LogError("value  为null");
                return;
            }
            if (value.Contains(" "))
                value = value.Replace(" ", "\u00A0");

            if (value.Contains("<size="))
            {
                // Every size value is forced to 16, e.g. "<size=40>Hi</size>" becomes
                // "<size=16>Hi</size>".
                value = System.Text.RegularExpressions.Regex.Replace(value,@"<size=[^>]*","<size=16");
            }
            text.text = value;
        }

    }

    /// <summary>
    /// Returns null for a missing field and returns empty text unchanged.
    /// </summary>
    public static string GetValue(this InputField input)
    {
        if (!input)
            return null;

        string value = input.text;

        System.Text.RegularExpressions.Regex.Replace(value, @"size=(.+)", "size=16", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        if (!string.IsNullOrEmpty(value))
        {
            if (value.Contains(" "))
                value = value.Replace(" ", "\u00A0");

            if (value.Contains("<size="))
            {
                // Once "<size=" appears, any "size=" value (case ignored) is rewritten to 16, not
                // only those inside a tag.
                value = System.Text.RegularExpressions.Regex.Replace(value, @"size=[^>]*", "size=16", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
        }
        return value;
    }
    
    /// <summary>
    /// Null or empty input returns "" rather than null; only the space swap is applied, not the
    /// size rewrite.
    /// </summary>
    public static string GetValue(string value)
    {
        string str = "";
        if (!string.IsNullOrEmpty(value))
        {
            if (value.Contains(" "))
                str = value.Replace(" ", "\u00A0");
            else
                str = value;
        }
        return str;
    }


}
