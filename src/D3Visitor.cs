/*
 * A NavMesh-driven visitor shown as a flip-book sprite. Update steps through the frames for the
 * current set (run, idle or visit) and direction every frameSpeed × speedUp seconds. When the idle
 * loop wraps it raises onIdleEnd; when the visit loop wraps it switches to idle and raises
 * onVisitEnd. While the agent is moving, facing follows the motion and onVisitorMoveEnd fires near
 * the destination. Behaviour comes from an AI controller attached with AddAIController before
 * Start, which initializes it and then updates it every frame. The visitor joins its scene's
 * Visitors list in Start and leaves it in Destroy.
 */
using System;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class D3Visitor : ObjectBase
{
    /// <summary>
    /// Maps eight directions onto three sprite arrays: up-facing directions use forward_1, left and
    /// right use forward_3, and down-facing directions use forward_5. Right reuses the left art,
    /// mirrored by SetForward(Forward).
    /// </summary>
    [Serializable]
    public class Sprites
    {
        [SerializeField]
        Sprite[] forward_1;
        [SerializeField]
        Sprite[] forward_3;
        [SerializeField]
        Sprite[] forward_5;
        public Sprite[] GetSprites(Forward forward)
        {
            switch (forward)
            {
                case Forward.up:
                    return forward_1;
                case Forward.up_left:
                    return forward_1;
                case Forward.left:
                    return forward_3;
                case Forward.down_left:
                    return forward_5;
                case Forward.down:
                    return forward_5;
                case Forward.down_right:
                    return forward_5;
                case Forward.right:
                    return forward_3;
                case Forward.up_right:
                    return forward_1;
            }
            return forward_1;
        }
    }
    [SerializeField]
    Sprites runSprites;
    [SerializeField]
    Sprites idleSprites;
    [SerializeField]
    Sprites visitSprites;
    [SerializeField]
    SpriteRenderer sprite;
    [SerializeField]
    NavMeshAgent agent;
    [SerializeField]
    float speed;

    [SerializeField]
    int visitNum;

    [SerializeField]
    public Sprite[] biaoqings;
    [SerializeField]
    SpriteRenderer spriteRenderer;
    [SerializeField]
    AnimationCurve curve;
    public Action<Collider> onTriggerEnter;
    public Action OnVisitorClickedAction;
    public VisitorType visitorType = VisitorType.Sanke;

    public bool IsYuyue { get; set; }
    [SerializeField]
    GameObject _animator;
    [SerializeField]
    GameObject guidePoint;

    float speedUp;
    /// <summary>
    /// Slows both movement and animation. For example, speed 2 with SpeedUp 1.6 gives an agent
    /// speed of 1.25 and, with frameSpeed 0.3, a new frame every 0.48 s. OnEnable resets it to 1,
    /// so a value set later in Start, such as the bus controller's, is the one that stays.
    /// </summary>
    public float SpeedUp
    {
        get { return speedUp; }
        set
        {
            speedUp = value;
            this.agent.speed = speed / speedUp;
        }
    }
    public Vector3 EndPos { get => endPos; set => endPos = value; }

    Vector3 endPos;

    Sprites currentSprites;

    public void OpenHideGuide(bool open)
    {
        guidePoint.SetActive(open);
    }

    public float frameSpeed = 0.3f;
    float timeCount;

    int index = 0;
    Vector3 lastPosition;

    public int VisitNum { get => visitNum; set => visitNum = value; }
    public int ID { get; set; }

    public bool IsWalk { get; set; }

    public int SceneID { get; set; }

    Forward currentForward;

    public Action onVisitorMoveEnd;
    public Action onIdleEnd;
    public Action onVisitEnd;

    float offset = 0.5f;
    /// <summary>
    /// currentSprites must be set before SetForward, which reads it. The field currentForward
    /// starts at up, so the down call differs and draws a frame. Because aiController.Init runs
    /// here, AddAIController has to come first.
    /// </summary>
    private void Start()
    {
        if (currentSprites == null)
        {
            SetSprites(idleSprites);
        }
        SetForward(Forward.down);
        lastPosition = transform.position;
        aiController.Init(this);
        ID = SingleTonBase<D3VisitorManager>.Instance.VisitorID;

        SingleTonBase<D3SceneManager>.Instance.GetD3Scene(SceneID).Visitors.Add(this);
    }
    private void OnEnable()
    {
        SpeedUp = 1;
    }
    /// <summary>
    /// Leaves the scene's Visitors list before the GameObject is destroyed, so the scene never
    /// holds a reference to a destroyed visitor.
    /// </summary>
    public void Destroy()
    {
        SingleTonBase<D3SceneManager>.Instance.GetD3Scene(SceneID).Visitors.Remove(this);
        Destroy(gameObject);
    }
    public Vector3[] GetConners()
    {
        return agent.path.corners;
    }
    D3IAIController aiController;
    float biaoqingCount;
    public void AddAIController(D3IAIController controller)
    {
        aiController = controller;
    }
    /// <summary>
    /// With four frames, indices 0–3 are drawn; on the tick where index reaches 4 it wraps to 0,
    /// raises the loop event and draws frame 0. An empty array draws nothing but still counts as a
    /// completed loop on every tick.
    /// </summary>
    private void Update()
    {
        timeCount -= Time.deltaTime;
        if (timeCount <= 0)
        {
            timeCount = frameSpeed * speedUp;
            Sprite[] spirtes = currentSprites.GetSprites(currentForward);
            if (index >= spirtes.Length)
            {
                index = 0;
                if (currentSprites == idleSprites)
                {
                    onIdleEnd?.Invoke();
                }
                else if (currentSprites == visitSprites)
                {
                    Idle();
                    onVisitEnd?.Invoke();
                }
            }
            if (index < spirtes.Length)
            {
                sprite.sprite = spirtes[index];
            }
            ++index;
        }
        if (aiController != null)
        {
            aiController.Update();
        }
        // Arrival needs both the path's remaining distance below the random offset set in MoveTo
        // and the straight-line distance below 0.5. It fires every frame while that holds and the
        // agent is running, so a listener must stop the agent or move on.
        if (!agent.isStopped)
        {
            SetForward(agent.nextPosition - lastPosition);
            if (agent.remainingDistance < offset && Vector3.Distance(agent.transform.position, agent.destination) < 0.5f)
            {
                onVisitorMoveEnd?.Invoke();
            }
            else if (currentSprites != runSprites)
            {
                SetSprites(runSprites);
            }
        }
        // The emote bubble hides 1.8 s after SetBiaoqing, but is kept open while IsWalk is true.
        if (_animator.activeSelf)
        {
            biaoqingCount -= Time.deltaTime;
            if (biaoqingCount <= 0 && !IsWalk)
            {
                _animator.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Combines the sprite's x and y with the emote object's z.
    /// </summary>
    public Vector3 getPopPos()
    {
        return new Vector3(sprite.transform.position.x, sprite.transform.position.y, _animator.transform.position.z);
    }

    /// <summary>
    /// Shows frame 0 at once; the next animation tick draws frame 0 again and then advances.
    /// </summary>
    void SetSprites(Sprites sprites)
    {
        currentSprites = sprites;
        index = 0;
        Sprite[] spirtes = currentSprites.GetSprites(currentForward);
        if (index < spirtes.Length)
        {
            sprite.sprite = spirtes[index];
        }
    }

    public void Idle()
    {
        agent.isStopped = true;
        SetSprites(idleSprites);
    }

    /// <summary>
    /// An empty biaoqings array passes null, which re-shows the bubble with its previous sprite.
    /// </summary>
    public void SetBiaoqing(int index)
    {
        SetBiaoqing(biaoqings.Length == 0 ? null : biaoqings[index]);
    }
    public void SetBiaoqing(Sprite sprite)
    {
        _animator.SetActive(false);
        if (sprite != null)
        {
            spriteRenderer.sprite = sprite;
        }
        _animator.SetActive(true);
        spriteRenderer.transform.localScale = Vector3.one * 0.5f;
        // DOTween grows the bubble from 0.5 to 0.6 scale over 0.5 s, following the curve.
        spriteRenderer.transform.DOScale(0.6f, 0.5f).SetEase(curve);
        biaoqingCount = 1.8f;
    }

    public void Visit()
    {
        agent.isStopped = true;
        SetSprites(visitSprites);
    }

    /// <summary>
    /// Resumes toward the agent's current destination without setting a new one.
    /// </summary>
    public void Move()
    {
        agent.isStopped = false;
        SetSprites(runSprites);
    }

    /// <summary>
    /// The arrival tolerance is randomized for each trip, from 0 to 0.5. lastPosition is reset so
    /// the first facing is measured from the start of this trip.
    /// </summary>
    public void MoveTo(Vector3 position)
    {
        offset = UnityEngine.Random.Range(0, 0.5f);
        lastPosition = transform.position;
        agent.SetDestination(position);
        agent.isStopped = false;
        SetSprites(runSprites);
    }

    /// <summary>
    /// Flattened to the ground plane; a zero vector keeps the current facing. The dot product with
    /// transform.forward picks the result: 0.75 or more gives up, below -0.75 gives down, and
    /// anything between chooses right or left by the sign against transform.right. For example,
    /// motion along +x with forward along +z gives dot 0 and right-dot 1, so right. Only up, down,
    /// left and right come out of this method.
    /// </summary>
    public void SetForward(Vector3 forward)
    {
        forward.y = 0;
        if (forward == Vector3.zero)
        {
            return;
        }
        lastPosition = transform.position;
        var dot = Vector3.Dot(transform.forward, forward.normalized);
        if (dot >= 0.75f)
        {
            SetForward(Forward.up);
        }
        else if (dot >= 0.25f)
        {
            if (Vector3.Dot(transform.right, forward.normalized) >= 0)
            {
                SetForward(Forward.right);
            }
            else if (Vector3.Dot(-transform.right, forward.normalized) > 0)
            {
                SetForward(Forward.left);
            }
        }
        else if (dot >= -0.25f)
        {
            if (Vector3.Dot(transform.right, forward.normalized) >= 0)
            {
                SetForward(Forward.right);
            }
            else if (Vector3.Dot(-transform.right, forward.normalized) > 0)
            {
                SetForward(Forward.left);
            }
        }
        else if (dot >= -0.75f)
        {
            if (Vector3.Dot(transform.right, forward.normalized) >= 0)
            {
                SetForward(Forward.right);
            }
            else if (Vector3.Dot(-transform.right, forward.normalized) > 0)
            {
                SetForward(Forward.left);
            }
        }
        else
        {
            SetForward(Forward.down);
        }
    }

    /// <summary>
    /// An unchanged direction returns early so the running animation is not restarted. A change
    /// resets the frame index and draws frame 0 of the new direction; only right is flipped.
    /// </summary>
    public void SetForward(Forward forward)
    {
        if (currentForward == forward)
        {
            return;
        }
        switch (forward)
        {
            case Forward.up:
            case Forward.up_left:
            case Forward.left:
            case Forward.down_left:
            case Forward.down:
            case Forward.down_right:
            case Forward.up_right:
                sprite.flipX = false;
                break;
            case Forward.right:
                sprite.flipX = true;
                break;
        }
        currentForward = forward;
        index = 0;
        Sprite[] spirtes = currentSprites.GetSprites(currentForward);
        if (index < spirtes.Length)
        {
            sprite.sprite = spirtes[index];
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        onTriggerEnter?.Invoke(other);
    }

    public Vector3 SpritePos()
    {
        return sprite.transform.position;
    }

    public void SetSpriteLayer(int layer)
    {
        sprite.sortingOrder = layer;
    }

    /// <summary>
    /// Raises OnVisitorClickedAction; the Tuhao controller uses this to receive hits.
    /// </summary>
    public void OnVisitorClicked()
    {
        OnVisitorClickedAction?.Invoke();
    }
    public enum Forward
    {
        up,
        up_left,
        left,
        down_left,
        down,
        down_right,
        right,
        up_right
    }

    public enum VisitorType
    {
        Sanke,
        Bus, GuestMale
    }
}
