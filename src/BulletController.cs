/*
 * Flies a sprite projectile in a straight line toward a point with a DOTween move, then runs the
 * callback and destroys itself when the move ends. The move tween is held in a property so outside
 * callers can pause and resume it.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class BulletController : ObjectBase
{
    [SerializeField] private SpritesAutoPlay sprite;
    [SerializeField] private Transform bombPos;
    
    private static int id;
    private PowerData shipData;
    private Tween twMove;

    /// <summary>
    /// Assigning a new tween kills any tween already stored, so each bullet holds at most one move
    /// tween.
    /// </summary>
    private Tween TwMove
    {
        get { return twMove; }
        set
        {
            if (twMove != null)
            {
                twMove.Kill();
                twMove = null;
            }

            twMove = value;
        }
    }

    private BoxCollider box;
    private bool isbomb;
    private Action<BulletController> moveCallback;

    public void Init(PowerData data, Vector3 pos, bool bomb = false, Action<BulletController> callback = null)
    {
        // Speed doubles as the tween duration, so the bullet covers 25 units in 25 seconds, one
        // unit per second, whatever the distance to pos.
        var speed = 25f;
        var aniTime = speed;
        shipData = data;
        isbomb = bomb;
        this.moveCallback = callback;

        Vector3 dir = pos - Trans.position;
        // The target lies 25 units from the start along the direction to pos, so it can overshoot
        // or fall short of pos itself.
        Vector3 target = dir.normalized * speed + Trans.position;
        var quaternion = Quaternion.FromToRotation(Vector3.forward.normalized, dir);
        Trans.rotation = quaternion;

        box = Trans.GetComponent<BoxCollider>();
        box.enabled = true;
        TwMove = Trans.DOMove(target, aniTime).SetEase(Ease.Linear).OnComplete(() =>
        {
            moveCallback?.Invoke(this);
            Destroy(MyGo);
        });
        sprite.SetSpriteLayer(id);
        sprite.StartShow(null);
        if (id >= 1000)
        {
            id = 0;
        }
        else
        {   
            id++;
        }
    }

    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.layer == 12)
        {
            var item = collision.gameObject.GetComponent<ItemObject>();
            if (item != null)
            {
                if (item.isDeath)
                    return;
            }
        }
    }

    public void OnPause()
    {
        if (TwMove != null)
        {
            TwMove.Pause();
        }
    }

    public void OnPlay()
    {
        if (TwMove != null)
        {
            TwMove.Play();
        }
    }
}
