/*
 * Each frame turns the object to face a fixed direction: +Z if the catch-fish game was running at
 * Start, otherwise +Y.
 */
using UnityEngine;
using CatchFish;

public class LookAtCamera : MonoBehaviour
{
    public Vector3 forward;
    private void Start()
    {
        FishMove fishMove = GetComponentInParent<FishMove>();

        if (CatchFishScenesController.Instance.IsGameRun)
        {
            forward = new Vector3(0f, 0f, 1f);
        }
        else
        {
            forward = new Vector3(0f, 1f, 0f);
        }

    }

    void Update()
    {
        transform.LookAt(transform.position + forward);
    }
}
