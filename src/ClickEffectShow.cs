/*
 * Shows the click effect where a left-button press and release stay within one screen pixel of
 * each other, so drags never trigger it.
 */
using UnityEngine;

public class ClickEffectShow : MonoBehaviour
{
    [SerializeField] private GameObject effect;

    private Vector3 mousePos;

    void Start()
    {

    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            mousePos = Input.mousePosition;
        }

        if (Input.GetMouseButtonUp(0))
        {
            if (Vector3.Distance(mousePos, Input.mousePosition) < 1)
            {
                effect.SetActive(false);
                // Switching the object off and on again restarts the effect even when it is still
                // active.
                effect.SetActive(true);

                effect.transform.position = UIWindowManager.Instance.UICamera.ScreenToWorldPoint(Input.mousePosition);
                effect.transform.localPosition = new Vector3(effect.transform.localPosition.x, effect.transform.localPosition.y, 0);
            }

            // The stored press point is moved far away (z 10000), so a release with no new press
            // is never counted as a click.
            mousePos = Vector3.one * 10000;
        }
    }
}
