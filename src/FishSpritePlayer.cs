/*
 * Drives a 2D sprite fish with a small state machine: states are registered by name in Start,
 * switched by SetState and updated each frame. Start places the fish at a random point of a random
 * area and enters FISH_TURN. From there the states call Move and Turn to alternate, with
 * SetTargetPos choosing the next target and the eight-way facing that CurrentSprites maps to a
 * sprite set.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class FishSpritePlayer : MonoBehaviour
{
    public float speed;
    public SpriteRenderer sprite;
    /// <summary>
    /// Eight facings in order going round the circle; FishStateTurn does arithmetic on the integer
    /// values 0–7, so the order matters.
    /// </summary>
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
    [System.Serializable]
    public class Sprites
    {
        [SerializeField]
        Sprite[] move;
        public Sprite[] Move { get { return move; } }

        [SerializeField]
        float moveSpeed = 0.2f;
        public float MoveSpeed { get { return moveSpeed; } }
    }
    [SerializeField]
    Sprites forward_2;
    [SerializeField]
    Sprites forward_3;
    [SerializeField]
    Sprites forward_4;

    [HideInInspector]
    public Vector3 targetPos;
    [HideInInspector]
    public Forward currentForward;

    public Sprites CurrentSprites
    {
        get
        {
            // Up-facing directions share forward_2, straight sideways forward_3 and down-facing
            // forward_4; left and right share a set and differ only by flipX.
            switch (currentForward)
            {
                case Forward.up:
                    return forward_2;
                case Forward.up_left:
                    return forward_2;
                case Forward.left:
                    return forward_3;
                case Forward.down_left:
                    return forward_4;
                case Forward.down:
                    return forward_4;
                case Forward.down_right:
                    return forward_4;
                case Forward.right:
                    return forward_3;
                case Forward.up_right:
                    return forward_2;
                default:
                    break;
            }
            return forward_2;
        }
    }

    public FishMoveArea[] areas;

    private Dictionary<string, IFishState> states = new Dictionary<string, IFishState>();
    private IFishState currentState;

    private const string FISH_MOVE = "FISH_MOVE";
    private const string FISH_TURN = "FISH_TURN";

    void Start()
    {
        RegisterState(FISH_MOVE, new FishStateMove(this));
        // FISH_TURN is bound to FishStateIdle, which picks a target and moves on at once.
        RegisterState(FISH_TURN, new FishStateIdle(this));

        currentForward = Forward.left;

        transform.position = areas[Random.Range(0, areas.Length)].GetPos();
        SetState(FISH_TURN);
    }

    public void SetTargetPos(Vector3 targetPos)
    {
        this.targetPos = targetPos;

        //区域判断 保证移动方向正式
        Vector3 deltaPos = targetPos- transform.position;
        // The dot product with local up sorts the direction into five bands: ≥0.75 up, ≥0.25 upper
        // diagonal, ≥-0.25 sideways, ≥-0.75 lower diagonal, else down. The sign against right then
        // picks the side. A target at the current position normalizes to zero, gives dot 0 and so
        // counts as right.
        float dot = Vector3.Dot(transform.up, deltaPos.normalized);
        if (dot >= 0.75f)
            currentForward = Forward.up;
        else if (dot >= 0.25f)
        {
            if (Vector3.Dot(transform.right, deltaPos.normalized) >= 0)      //向右
                currentForward = Forward.up_right;
            else if (Vector3.Dot(-transform.right, deltaPos.normalized) > 0)   //向左
                currentForward = Forward.up_left;
        }
        else if (dot >= -0.25f)
        {
            if (Vector3.Dot(transform.right, deltaPos.normalized) >= 0)      //向右
                currentForward = Forward.right;
            else if (Vector3.Dot(-transform.right, deltaPos.normalized) > 0)   //向左
                currentForward = Forward.left;
        }
        else if (dot >= -0.75f)
        {
            if (Vector3.Dot(transform.right, deltaPos.normalized) >= 0)      //向右
                currentForward = Forward.down_right;
            else if (Vector3.Dot(-transform.right, deltaPos.normalized) > 0)   //向左
                currentForward = Forward.down_left;
        }
        else  
            currentForward = Forward.down;
    }

    public void RegisterState(string stateName, IFishState state)
    {
        // Dictionary.Add throws if the name is already registered.
        states.Add(stateName, state);
    }

    void Update()
    {
        if (currentState != null)
        {
            currentState.Update();
        }
    }

    protected void SetState(string stateName)
    {
        // Unknown names are ignored. currentState is assigned before Enter, so an Enter that
        // switches state again, as FishStateIdle does, leaves the newer state current.
        if (states.TryGetValue(stateName, out IFishState state))
        {
            if (currentState != null)
            {
                currentState.Exit();
            }

            currentState = state;
            currentState.Enter();
        }
    }

    public void Move()
    {
        SetState(FISH_MOVE);
    }

    public void Turn()
    {
        SetState(FISH_TURN);
    }
}
