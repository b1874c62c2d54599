/*
 * Fires the Animator trigger "Play" 2 s after enabling and then every scaleDurationMax seconds,
 * and stops while disabled.
 */
using UnityEngine;

public class ScaleAnim : MonoBehaviour {

    public float scaleDurationMax = 7f;

    private Animator anim;

    void Awake() {
        anim = GetComponent<Animator>();
    }

    void OnEnable() {
        // scaleDurationMax is read only here, so a change takes effect at the next enable.
        InvokeRepeating("Shake", 2f, scaleDurationMax);
    }

    void OnDisable() {
        CancelInvoke("Shake");
    }

    private void Shake() {
        anim.SetTrigger("Play");
    }
}
