/*
 * Three fish states used by FishSpritePlayer. FishStateMove tweens the fish to its target at the
 * fish's speed while cycling the current direction's frames, then calls Turn. FishStateIdle picks
 * a new target and calls Move at once, closing the loop. FishStateTurn works out how many
 * eighth-turns separate the old and new facing and which way to turn, before calling Move.
 */
using DG.Tweening;
using UnityEngine;

public class FishStateMove : IFishState
{
    FishSpritePlayer fish;

    int index;
    float speed;
    float speedCount;
    Sprite[] sprites;
    bool flipX;

    public FishStateMove(FishSpritePlayer fish)
    {
        this.fish = fish;
    }

    public void Enter()
    {
        index = 0;
        speedCount = 0;
        speed = fish.CurrentSprites.MoveSpeed;
        sprites = fish.CurrentSprites.Move;
        // Left-facing directions keep the art unflipped; all others, including up and down, are
        // flipped.
        switch (fish.currentForward)
        {
            case FishSpritePlayer.Forward.up:
                flipX = true;
                break;
            case FishSpritePlayer.Forward.up_left:
                flipX = false;
                break;
            case FishSpritePlayer.Forward.left:
                flipX = false;
                break;
            case FishSpritePlayer.Forward.down_left:
                flipX = false;
                break;
            case FishSpritePlayer.Forward.down:
                flipX = true;
                break;
            case FishSpritePlayer.Forward.down_right:
                flipX = true;
                break;
            case FishSpritePlayer.Forward.right:
                flipX = true;
                break;
            case FishSpritePlayer.Forward.up_right:
                flipX = true;
                break;
            default:
                break;
        }
        // Duration is distance over speed, so the pace is constant: 6 units at speed 2 take 3 s.
        fish.transform.DOMove(fish.targetPos, Vector3.Distance(fish.transform.position, fish.targetPos)/fish.speed).OnComplete(MoveEnd);
    }

    private void MoveEnd()
    {
        fish.Turn();
    }

    public void Exit()
    {
       
    }

    public void Update()
    {
        //运动
        speedCount -= Time.deltaTime;

        // speedCount starts at 0, so the first frame shows on the first Update; each frame then
        // stays for MoveSpeed seconds. A null frame is skipped without resetting the countdown, so
        // the next one is tried on the following Update.
        if(speedCount <= 0)
        {
            if (sprites[index] != null)
            {
                speedCount = speed;
                fish.sprite.sprite = sprites[index];
                fish.sprite.flipX = flipX;
            }

            index++;
            if (index >= sprites.Length)
                index = 0;
        }
    }
}

public class FishStateTurn : IFishState
{
    FishSpritePlayer fish;

    int index;
    float speed;
    float speedCount;
    int indexLimmit;
    Sprite[] sprites;
    int nextForward;

    public FishStateTurn(FishSpritePlayer fish)
    {
        this.fish = fish;
     
    }

    public void Enter()
    {
        //角度判断
        if (fish.CurrentSprites != null)
        {
            // Records the old facing before SetTargetPos overwrites currentForward with the new
            // one.
            int current = (int)fish.currentForward;
            fish.SetTargetPos(fish.areas[Random.Range(0, fish.areas.Length)].GetPos());
            nextForward = (int)fish.currentForward;

            if (current == nextForward)
            {
                fish.Move();
            }
            else
            {
                // Reduces the facing difference to the shortest way round, -4 to 4: from up_left
                // (1) to up_right (7) the raw 6 becomes -2.
                if ((nextForward - current) > 4)
                {
                    nextForward = nextForward - current - 8;
                }
                else if ((nextForward - current) < -4)
                {
                    nextForward = 8 + nextForward - current;
                }
                else
                    nextForward -= current;

                //转动方向
                if (nextForward >= 0)
                {
                    //顺时针
                    index = current * 2 + 13;
                    // The start frame of the 16-frame turn sequence depends on the old facing and
                    // the turn direction: a non-negative step from up_left (1) starts at 15, and
                    // from left (2) 17 wraps to 1.
                    if (index >= 16)
                        index -= 16;

                }
                else
                {
                    //逆时针
                    index = 13 - current * 2;

                    // Turning the other way from up_left (1) starts at 11; negative results, such
                    // as -1 from up_right (7), wrap up by 16.
                    if (index < 0)
                        index += 16;
                }
                // Two frames per eighth-turn, so the -2 example plays 4 frames.
                indexLimmit = Mathf.Abs(nextForward) * 2;
            }
        }
        else
        {
            fish.SetTargetPos(fish.areas[Random.Range(0, fish.areas.Length)].GetPos());
            fish.Move();
        }
       
        
        // Runs after every branch; in the same-facing branch nextForward still holds the facing
        // itself rather than a difference.
        if (nextForward > 0)
        {
            fish.sprite.flipX = false;
        }
        else
            fish.sprite.flipX = true;
    }

    public void Exit()
    {
        
    }


    public void Update()
    {
        speedCount -= Time.deltaTime;
        if (speedCount <= 0)
        {
            // The index wraps before use; once indexLimmit reaches 0 the state switches to move
            // instead of drawing a frame.
            if (index >= sprites.Length)
                index = 0;
            //动画结束 开始移动
            if (indexLimmit == 0)
            {
                fish.Move();
                return;
            }

            speedCount = speed;
            fish.sprite.sprite = sprites[index];

            index++;
            indexLimmit--;
        }
    }
}

public class FishStateIdle : IFishState
{
    FishSpritePlayer fish;
    public FishStateIdle(FishSpritePlayer fish)
    {
        this.fish = fish;
    }

    public void Enter()
    {
        // Holds no frames: Enter chooses a random point in a random area and moves straight away,
        // so Update never has anything to wait for.
        fish.SetTargetPos(fish.areas[Random.Range(0, fish.areas.Length)].GetPos());
        fish.Move();
    }

    public void Exit()
    {
        
    }

    public void Update()
    {
        //等待
    }
}
