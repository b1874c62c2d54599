/*
 * Drives the animator's "jump" flag and reparents this object under a given transform.
 */
using UnityEngine;

public class AyaUI : MonoBehaviour
{
    private Animator animator;
    private void Awake()
    {
        animator = GetComponent<Animator>();
    }
    void Start()
    {
    }
    public void AyaJumpEnd()
    {
        animator.SetBool("jump", false);
    }
    public void StartAyaJump()
    {
        animator.SetBool("jump", true);
    }
    public void SetPos(Transform trans, bool show = true)
    {
        this.transform.SetParent(trans);
        // Resetting the local position after SetParent places the object exactly at the parent's
        // origin.
        this.transform.localPosition = Vector3.zero;
        this.gameObject.SetActive(true);
    }
}
