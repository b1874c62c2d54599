/*
 * Game-side helpers for time formatting, transform hierarchy work, config parsing, resource
 * loading and small UI effects. The currency helpers chain lookups: a currency id picks a config
 * id, that entry's configure string goes through the ';'/',' jagged parser, and the first row's
 * columns lead to the model table (icon path) or the language table (name). Icon paths then go to
 * the Resources loader, which logs and returns null when nothing is found. The data managers and
 * the audio, camera and UI singletons are reached through static Instance properties, so they must
 * be ready before these helpers run.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Utility
{
    public static string ConvertTimeStrByMilliseconds(long time)
    {
        int hour = 0;
        int minutes = 0;
        int second = 0;
        int milliSecond = 0;

        // Input is milliseconds. From one hour up the result is HH:MM:SS with milliseconds
        // dropped; below it, MM:SS:mmm.
        if (time >= 3600000)
        {
            // Example: 3723456 ms gives 3723 s, so hour 1, minutes (3723 - 3600) / 60 = 2 and
            // second 3723 % 60 = 3, shown as "01:02:03". Above 99 hours the hour field simply
            // grows wider.
            hour = (int)((time / 1000) / 3600);
            minutes = (int)((time / 1000 - 3600 * hour) / 60);
            second = (int)((time / 1000) % 60);
            milliSecond = (int)(time % 1000);
            return string.Format("{0}:{1}:{2}", hour.ToString("d2"), minutes.ToString("d2"), second.ToString("d2"));
        }
        else
        {
            minutes = (int)((time / 1000) / 60);
            // Example: 65432 ms gives minutes 1, second (65432 - 60000) / 1000 = 5 and milliSecond
            // 432, shown as "01:05:432".
            second = (int)((time - minutes * 60000) / 1000);
            milliSecond = (int)(time % 1000);
            return string.Format("{0}:{1}:{2}", minutes.ToString("d2"), second.ToString("d2"), milliSecond.ToString("d3"));
        }
    }
    /// <summary>
    /// 把时间格式化成 1天3时10分18秒
    /// 默认结尾为0也会显示出来
    /// </summary>
    /// <param name="time"></param>
    /// <param name="isZero">结尾为0是否显示，显示4分0秒 ；不显示 4分</param>
    /// <returns></returns>
    public static string GetTimeStr(long time, bool isZero = true)
    {
        string str = "";
        int day = 0;
        int hour = 0;
        int minutes = 0;
        int second = 0;

        string dayStr = "天";
        string hourStr = "小时";
        string minutesStr = "分钟";
        string secondStr = "秒";
        //"23:23:50" -> 1天23时23分50秒
        day = (int)(time / 60 / 60 / 24);
        if (day > 0)
        {
            second = (int)(time - day * 60 * 60 * 24);
            if (second > 0)
            {
                hour = second / 60 / 60;
                if (hour > 0)
                {
                    second = second - hour * 60 * 60;
                    if (second > 0)
                    {
                        minutes = second / 60;
                        if (minutes > 0)
                            second = second - minutes * 60;
                    }
                }
                else
                {
                    minutes = second / 60;
                    if (minutes > 0)
                        second = second - minutes * 60;
                }
            }
        }
        else
        {
            hour = (int)(time / 60 / 60);
            if (hour > 0)
            {
                second = (int)(time - hour * 60 * 60);
                if (second > 0)
                {
                    minutes = second / 60;
                    if (minutes > 0)
                        second = second - minutes * 60;
                }
            }
            else
            {
                // Below one hour: 240 s gives minutes 4 and second 0, shown as "4分钟0秒" with isZero
                // or "4分钟" without; 45 s gives "45秒", and 0 gives "0秒".
                minutes = (int)(time / 60);
                if (minutes > 0)
                    second = (int)(time) - minutes * 60;
                else
                    second = (int)time;
            }
        }

        if (day > 0)
        {
            if (hour > 0)
            {
                str = day.ToString() + dayStr + hour.ToString() + hourStr;
            }
            else
            {
                str = day.ToString() + dayStr;
            }
        }
        else if (hour > 0)
        {
            if (minutes > 0)
            {
                str = hour.ToString() + hourStr + minutes.ToString() + minutesStr;
            }
            else
            {
                str = hour.ToString() + hourStr;
            }
        }
        else if (minutes > 0)
        {
            if (isZero)
            {
                str = minutes + minutesStr + second.ToString() + secondStr;
            }
            else
            {
                if (second == 0)
                {
                    str = minutes + minutesStr;
                }
                else
                {
                    str = minutes + minutesStr + second.ToString() + secondStr;
                }
            }
        }
        else
        {
            str = second.ToString() + secondStr;
        }

        return str;
    }

    /// <summary>
    /// 销毁所有子物体
    /// </summary>
    /// <param name="parent"></param>
    public static void DestoryAllChild(this Transform parent)
    {
        // Iterates from the last child because DestroyImmediate detaches each child at once; a
        // forward loop would shift indices and skip every other child.
        for (int i = parent.childCount - 1; i >= 0; i--)
        {
            Transform t = parent.GetChild(i);
            if (t != null)
            {
                Object.DestroyImmediate(t.gameObject);
            }
        }
    }

    /// <summary>
    /// 递归设置 父级包含子级的层级
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="layer"></param>
    public static void SetLayer(this Transform parent, int layer)
    {
        // Depth-first over all descendants; the parent's own layer is left unchanged.
        for (int i = 0; i < parent.childCount; i++)
        {
             parent.GetChild(i).gameObject.layer = layer;
            SetLayer(parent.GetChild(i), layer);
        }
    }

    /// <summary>
    /// Returns only the first ';'-terminated group split on ',': "a,b;c" gives ["a","b"], and a
    /// string without ';' gives null.
    /// </summary>
    public static string[] GetStrValue(string param)
    {
        string[] temp_array = param.Split(';');
        int nbNum_line = temp_array.Length - 1;
        if (nbNum_line > 0)
        {
            string[] subArray = temp_array[0].Split(',');
            return subArray;
        }
        return null;
    }

    /// <summary>
    /// Non-extension copy of StringUtility.GetIntValue with the same trailing-';' and
    /// equal-group-size rules.
    /// </summary>
    public static int[] GetIntValue(string param)
    {
        string[] temp_array = param.Split(';');
        int nbNum = temp_array.Length - 1;
        int nbIndex = 0;
        if (nbNum > 0)
        {
            string[] subArray = temp_array[0].Split(',');
            int[] info = new int[subArray.Length * nbNum];
            for (int i = 0; i < nbNum; i++)
            {
                subArray = temp_array[i].Split(',');
                for (int j = 0; j < subArray.Length; j++)
                {
                    info[nbIndex++] = int.Parse(subArray[j]);
                }
            }
            return info;
        }
        return null;
    }
    /// <summary>
    /// Non-extension copy of StringUtility.GetInt2Value; calls written as someString.GetInt2Value()
    /// bind to the StringUtility version.
    /// </summary>
    public static int[][] GetInt2Value(string param)
    {
        string[] temp_array = param.Split(';');
        int nbNum = temp_array.Length - 1;
        if (nbNum > 0)
        {
            int[][] rows = new int[nbNum][];
            for (int i = 0; i < nbNum; i++)
            {
                string[] subArray = temp_array[i].Split(',');
                int cols = subArray.Length;
                rows[i] = new int[cols];
                if (cols > 0)
                {
                    for (int j = 0; j < cols; j++)
                    {
                        rows[i][j] = int.Parse(subArray[j]);
                    }
                }
            }
            return rows;
        }
        return null;
    }

    /// <summary>
    /// 从resouces加载
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="path"></param>
    /// <returns></returns>
    public static T LoadFromResource<T>(string path) where T : Object
    {
        // Logs the missing path and still returns null, so callers must check the result.
        T t = Resources.Load<T>(path);
        if (t == null)
        {
            DebugUtil.LogError("找不到：" + path);
        }
        return t;
    }
    /// <summary>
    /// 加载 ab资源实体
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="id"></param>
    /// <returns></returns>
    public static T LoadFromResource<T>(this int id) where T : Object
    {
        var vo = DataManagerBase<ModelDataManager,ModelVO>.Instance.GetModelData(id);
        if (vo == null)
        {
            DebugUtil.LogError("找不到："+id);
            return default(T);
        }
        var res = Resources.Load<T>(vo.model);
        if (res == null)
        {
            DebugUtil.LogError(id+"  找不到："+vo.model);
        }

        return res;
    }


    public static Sprite GetCurrencyIcon(int id)
    {
        string path = "";
        // Each supported currency id maps to a config entry; any other id leaves path empty, and
        // that empty path is still passed to the loader.
        switch (id)
        {
            case 100:
                path = GetPath(26);
                break;
            case 109:
                path = GetPath(27);
                break;
            case 108:
                path = GetPath(28);
                break;
            case 110:
                path = GetPath(29);
                break;
            case 111:
                path = GetPath(30);
                break;
            case 112:
                path = GetPath(31);
                break;
            case 113:
                path = GetPath(220);
                break;
            case 114:
                path = GetPath(221);
                break;
            case 115:
                path = GetPath(219);
                break;
        }
        return LoadFromResource<Sprite>(path);
    }

    public static  string GetCurrencyName(int id)
    {
        string path = "";
        // Same id-to-config mapping as GetCurrencyIcon; an unknown id returns "" without logging.
        switch (id)
        {
            case 100:
                path = GetNameStr(26);
                break;
            case 109:
                path = GetNameStr(27);
                break;
            case 108:
                path = GetNameStr(28);
                break;
            case 110:
                path = GetNameStr(29);
                break;
            case 111:
                path = GetNameStr(30);
                break;
            case 112:
                path = GetNameStr(31);
                break;
            case 115:
                path = GetNameStr(219);
                break;
            case 113:
                path = GetNameStr(220);
                break;
            case 114:
                path = GetNameStr(221);
                break;
        }
        return path;
    }

    /// <summary>
    /// int[] 0 货币id 1 货币名字 2 货币物品id 3 货币图标id
    /// </summary>
    /// <param name="confId"></param>
    /// <returns></returns>
    public static int[]GetCurrencyConfData(int confId)
    {
        // Throws if the config entry is missing, or if its configure string has no ';', because
        // GetInt2Value then returns null before [0] is applied.
        int[] temps = DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(confId).configure.GetInt2Value()[0];
        return temps;
    }

    /// <summary>
    /// 获取ui货币icon
    /// </summary>
    /// <param name="confId"></param>
    /// <returns></returns>
    private static string GetPath(int confId)
    {
        var temp = DataManagerBase<ConfigueDataManager,ConfigureVO>.Instance.GetConfigueData(confId);
        // Column 3 of the first row is the icon's model id; a config entry missing it or lacking a
        // ';' throws here rather than returning "".
        int[] temps = temp.configure.GetInt2Value()[0];

        ModelData modelData = DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(temps[3]);
        if (modelData == null)
        {
            DebugUtil.LogError("找不到货币icon：" + confId);
            return "";
        }
        return modelData.model;
    }

    /// <summary>
    /// 获取ui货币名字
    /// </summary>
    /// <param name="confId"></param>
    /// <returns></returns>
    private static string GetNameStr(int confId)
    {
        var temp = DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(confId);
        // Column 1 of the first row is the language key for the currency name.
        int[] temps = temp.configure.GetInt2Value()[0];

        var name = DataManagerBase<LanguageDataManager,LanguageVO>.Instance.GetLanguage(temps[1]);
        if (string.IsNullOrEmpty(name))
        {
            DebugUtil.LogError("找不到货币名字：" + confId);
            return "";
        }
        return name;
    }

    public static void BtnShakePosition(Button button)
    {
        // Clicks are blocked for the 0.5 s shake so another press cannot start an overlapping
        // tween on the same parent.
        button.interactable = false;
        var trans = button.transform.parent;
        var pos = trans.position;
        // Shakes the button's parent for 0.5 s with strength 5, vibrato 10 and randomness 90, no
        // snapping, fading out.
        trans.DOShakePosition(0.5f, 5f, 10, 90, false, true).OnComplete(() =>
        {
            button.interactable = true;
            // Snaps back to the world position captured before the shake started.
            trans.position = pos;
        });
    }

    public static GameObject NewGameUIKeepPrefReal(this GameObject prefab, Transform parent = null)
    {
        // The prefab must carry a RectTransform; rectTransform is used even when parent is null,
        // so a plain Transform throws at the rotation reset.
        var obj = Object.Instantiate(prefab);
        var trans = obj.transform;
        RectTransform rectTransform = obj.GetComponent<RectTransform>();
        if (parent)
        {
            // SetParent keeps the world position, so scale and anchored position are reset
            // afterwards to place the object at the parent's anchor.
            trans.SetParent(parent);
            rectTransform.localScale = Vector3.one;
            rectTransform.anchoredPosition3D = Vector3.zero;
        }
        rectTransform.localEulerAngles = Vector3.zero;
        return obj;
    }


    /// <summary>
    /// 格式化
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public static string FormatInt(int num)
    {
        // Values above 1000 become thousands with one decimal in the current culture, e.g. 12345
        // gives "12.3k"; exactly 1000 stays "1000".
        if (num > 1000)
        {
            return (num / 1000.0f).ToString("0.0") + "k";
        }
        else
        {
            return num.ToString();
        }
    }

    public static Vector2 GetUIrectPos(this Vector3 worldPoint)
    {
        RectTransform rect = UIWindowManager.Instance.UiCameraRect;
        Camera uiCamera = UIWindowManager.Instance.UICamera;
        // Projects with the game camera to screen space, then maps that point into the UI camera
        // rect's local space; the mapping's success flag is ignored.
        Vector2 pos = RectTransformUtility.WorldToScreenPoint(SingleTonBase<CameraMove>.Instance.camera, worldPoint);
        Vector2 screenTemp;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, pos, uiCamera, out screenTemp);

        return screenTemp;
    }


    /// <summary>
    /// 四舍五入
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static int Round(float value)
    {
        // Positive halves round up: 2.5 has remainder 0.5, so (int)3.5 gives 3, where Mathf.Round
        // alone would give the even 2.
        if (value % 1.0f == 0.5f)
        {
            return (int)(value + 1.0f);
        }
        else
        {
            // Negative halves such as -2.5 have remainder -0.5, so they reach Mathf.Round, which
            // returns the even neighbour -2.
            return (int)Mathf.Round(value);
           
        }
    }

    /// <summary>
    /// 获取对应货币图标
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static Sprite GetMoneyIocn(int id)
    {
        // Maps a currency id straight to a model table id; any other id keeps 0 and is looked up
        // as model id 0.
        int path = 0;
        switch (id)
        {
            case 100:
                path = 344;
                break;
            case 108:
                path = 345;
                break;
            case 109:
                path = 338;
                break;
            case 115:
                path = 6780;
                break;
        }
        // The int argument binds to the LoadFromResource(this int) overload, so this goes through
        // the model table rather than loading a path directly.
        return LoadFromResource<Sprite>(path);
    }
}
