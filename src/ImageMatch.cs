/*
 * Resizes the image at Start so it covers its parent rect while keeping its own aspect ratio, with
 * one side extending past the parent. A 200x100 image (ratio 2) in a 100x100 parent (ratio 1) is
 * wider, so its height becomes 100 and its width 200; a narrower image takes the parent's width
 * instead.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class ImageMatch :MonoBehaviour
{ 
    void Start()
    {
        Image image = this.GetComponent<Image>();
        float imageSize = image.rectTransform.sizeDelta.x / image.rectTransform.sizeDelta.y;
        RectTransform panelSize = this.transform.parent.GetComponent<RectTransform>();
        float panelRatio = panelSize.rect.width / panelSize.rect.height;
        if (imageSize > panelRatio)
        {
            image.rectTransform.sizeDelta = new Vector2(panelSize.rect.height * imageSize, panelSize.rect.height);       
        }
        else if (imageSize == panelRatio)
        {
            image.rectTransform.sizeDelta = new Vector2(panelSize.rect.width, panelSize.rect.height);           
        }
        else
        {
            image.rectTransform.sizeDelta = new Vector2(panelSize.rect.width, panelSize.rect.width / imageSize);           
        }

    }


    void Update()
    { 

    }
}
