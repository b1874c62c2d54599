/*
 * Keeps an effect tilted by a random x angle of -30 to 29 degrees and, once Init sets a target,
 * copies that target's local position each frame while the target is active. DestroySelf removes
 * the object.
 */
using UnityEngine;

public class ArmorBreakEffectPrefMove : MonoBehaviour
{
    private Transform target;

    private void Awake()
    {
        this.transform.localEulerAngles = new Vector3(Random.Range(-30, 30), 0, 0);
    }

    public void Init(Transform transform)
    {
        this.target = transform;
    }

    // Update is called once per frame
    private void Update()
    {
        if (this.target != null && this.target.gameObject.activeInHierarchy)
        {
            this.transform.localPosition = this.target.localPosition;
        }
    }

    public void DestroySelf()
    {
        if (this.gameObject != null)
        {
            GameObject.Destroy(this.gameObject);
        }
    }
}
