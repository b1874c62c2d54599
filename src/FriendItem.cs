/*
 * Fills one invitee row: the name text, an avatar fetched from a URL by a coroutine, a background
 * sprite, and one RedBagItem per displayed stage. Init is the only entry point. The avatar
 * coroutine keeps running after Init returns, so the icon can appear a few frames after the other
 * fields.
 */
using Google.Protobuf.Collections;
using Protobuf;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class FriendItem : MonoBehaviour
{
    public Image imgBg;
    public Sprite[] sprBgs;
    public Text texName;
    public RawImage imgIcon;
    public RedBagItem[] redBags;
  
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void Init(InviteeInfo inviteeInfo)
    {
        texName.text = inviteeInfo.HumanSimpleInfo.Name;
        StartCoroutine(ShowIcon(inviteeInfo.HumanSimpleInfo.Avatar));
        SetBg(inviteeInfo.Stages);
        for (int i = 0; i < redBags.Length; i++)
        {
            // Bag i receives Stages[i + 1], so Stages needs at least redBags.Length + 1 entries.
            // For example, three bags read Stages[1] to Stages[3]. Stage 0 is not shown as a bag,
            // but SetBg still checks it.
            redBags[i].Init(i, inviteeInfo.Stages[i + 1]);
        }
    }

    private void SetBg(RepeatedField<ItemInfo> stages)
    {
        bool getRedBag = false;
        for (int i = 0; i < stages.Count; i++)
        {
            // Count - 1 > 0 means Count is 2 or more. A stage with Count 1 or 0 does not count.
            if (stages[i].Count - 1 > 0)
            {
                getRedBag = true;
                break;
            }
        }

        // Sprite 0 is used when any stage qualifies and sprite 1 otherwise, so an empty Stages
        // list gives sprite 1. sprBgs needs at least two entries.
        imgBg.sprite = sprBgs[getRedBag ? 0 : 1];
    }

    private IEnumerator ShowIcon(string avatar)
    {
        // A null or empty avatar hides the icon without sending a request.
        if (!string.IsNullOrEmpty(avatar))
        { UnityWebRequest request = UnityWebRequest.Get(avatar);
            yield return request.SendWebRequest();
            if (string.IsNullOrEmpty(request.error))
            {
                imgIcon.gameObject.SetActive(true);
                // LoadImage replaces the texture's size and format with those of the decoded
                // image, so the 80x80 RGB24 values only hold until the data loads.
                Texture2D texture2D = new Texture2D(80, 80, TextureFormat.RGB24, false);
                texture2D.LoadImage(request.downloadHandler.data); 
                imgIcon.texture = texture2D; 
            } else
            {
                imgIcon.gameObject.SetActive(false);
            }
        } else
        {
            imgIcon.gameObject.SetActive(false);
        }
    }
}
