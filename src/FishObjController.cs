/*
 * A fish drawn as frame-animated sprites facing one of eight directions. SetForward(Vector3) sorts
 * a flattened direction into buckets against the transform's forward and right axes and picks one
 * of three sprite sets. Right-facing directions mirror those frames with flipX. Update advances
 * frames on a timer that OnHit also resets, and once the fish is dead its frames run three times
 * as fast.
 */
using System;
using UnityEngine;
using PathologicalGames;
using UnityEngine.SceneManagement;

public class FishObjController : ItemObject
{
    public enum Forward
    {
        up = 0,
        up_left = 1,
        left = 2,
        down_left = 3,
        down = 4,
        down_right = 5,
        right = 6,
        up_right = 7,
    }

    #region 精灵
    [Serializable]
    public class FihSprites
    {
        [SerializeField] private Sprite[] forward_13;
        [SerializeField] private Sprite[] forward_46;
        [SerializeField] private Sprite[] forward_79;

        /// <summary>
        /// Down, down-left and down-right share forward_13; the three up directions use forward_79;
        /// left and right use forward_46.
        /// </summary>
        public Sprite[] GetSprites(Forward forward)
        {
            switch (forward)
            {
                case Forward.down:
                case Forward.down_left:
               case  Forward.down_right:
                    return forward_13;
                case Forward.up:
                case Forward.up_left:
                case Forward.up_right:
                    return forward_79;
                case Forward.left:
                case Forward.right:
                    return forward_46;
                default:
                    return forward_13;
            }
        }
    }

    [SerializeField] private float frameSpeed = 0.3f;

    [SerializeField] private FihSprites runSprites;

    [SerializeField] private SpriteRenderer sprite;

    private Sprite[] inUseSprite;

    private Forward forward;

    private float timeCount;

    private int index;
    #endregion
    private void Start()
    {
        // In the FishSchool scene the fish starts facing down-right without needing a move
        // direction.
        if (SceneManager.GetActiveScene().name == "FishSchool")
        {
            SetForward(Forward.down_right);
        }
    }

    private void SetForward(Forward forward)
    {
        this.forward = forward;
        inUseSprite = runSprites.GetSprites(forward);
        // A random first frame keeps fish of the same kind from animating in step.
        index = UnityEngine.Random.Range(0, inUseSprite.Length);
        SetSprites();
    }

    /// <summary>
    /// The direction is flattened to the XZ plane, and a zero result leaves the facing unchanged. A
    /// forward dot of 0.25 or more gives an up direction, -0.25 or more gives left or right, and
    /// anything lower gives a down direction. A non-negative dot with the right axis picks the
    /// right-hand variant. For example, with an unrotated transform, (1, 0, 1) normalizes to
    /// (0.707, 0, 0.707); both dots are 0.707, which gives up_right.
    /// </summary>
    public void SetForward(Vector3 pos)
    {
        pos.y = 0;
        if (pos == Vector3.zero) return;
        var dot = Vector3.Dot(transform.forward, pos.normalized);
        if (dot >= 0.75f)
        {
            if(Vector3.Dot(transform.right, pos.normalized) >= 0)
            {
                SetForward(Forward.up_right);
            }else if(Vector3.Dot(-transform.right, pos.normalized) > 0)
            {
                SetForward(Forward.up_left);
            }
        }else if(dot >= 0.25f)
        {
            if (Vector3.Dot(transform.right, pos.normalized) >= 0)
            {
                SetForward(Forward.up_right);
            }
            else if (Vector3.Dot(-transform.right, pos.normalized) > 0)
            {
                SetForward(Forward.up_left);
            }
        }else if(dot >= -0.25f)
        {
            if (Vector3.Dot(transform.right, pos.normalized) >= 0)
            {
                SetForward(Forward.right);
            }
            else if (Vector3.Dot(-transform.right, pos.normalized) > 0)
            {
                SetForward(Forward.left);
            }
        }else if(dot >= -0.75f)
        {
            if (Vector3.Dot(transform.right, pos.normalized) >= 0)
            {
                SetForward(Forward.down_right);
            }
            else if (Vector3.Dot(-transform.right, pos.normalized) > 0)
            {
                SetForward(Forward.down_left);
            }
        }else
        {
            if (Vector3.Dot(transform.right, pos.normalized) >= 0)
            {
                SetForward(Forward.down_right);
            }
            else if (Vector3.Dot(-transform.right, pos.normalized) > 0)
            {
                SetForward(Forward.down_left);
            }
        }
    }

    /// <summary>
    /// Shows the current frame and then advances index with wrap-around, so each call moves the
    /// animation one step.
    /// </summary>
    private void SetSprites()
    {
        sprite.sprite = inUseSprite[index];
        switch (forward)
        {
            case Forward.up:
            case Forward.up_left:
            case Forward.left:
            case Forward.down_left:
            case Forward.down:
                sprite.flipX = false;
                break;
            // Right-facing directions reuse the left-facing frames, mirrored.
            case Forward.down_right:
            case Forward.right:
            case Forward.up_right:
                sprite.flipX = true;
                break;
        }

        index++;
        if (index >= inUseSprite.Length)
        {
            index = 0;
        }
    }

    public  override void SetSpritesLayer(int layer)
    {
        // Adds the FishManager counter for this item's id, so ItemValue must be set before this is
        // called.
        sprite.sortingOrder = layer + FishManager.GetFishLayers(ItemValue.id);
    }

    #region 攻击
    public override void OnHit()
    {
        base.OnHit();
        // Zeroing the timer makes the next Update switch frame at once.
        timeCount = 0;
    }
    #endregion

    protected override void Update()
    {
        base.Update();
        timeCount -= Time.deltaTime;
        if (timeCount <= 0)
        {
            // With frameSpeed at 0.3, a dead fish changes frame every 0.1 s.
            timeCount = isDeath ? frameSpeed / 3 : frameSpeed;
            SetSprites();
        }
    }
}
