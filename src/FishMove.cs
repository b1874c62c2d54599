/*
 * Moves a fish toward targetPos every frame using one of four movement styles chosen by moveType,
 * and fires a one-shot callback when the target is reached. MoveTo sets the target, flattening it
 * to the fish's current z in the catch scene or its current y elsewhere, and stores the callback.
 * Update dispatches to the chosen mover unless StopMove has paused it. Effective speed is speed
 * times speedRate, and the animator's playback speed follows speed / deafultSpeed * aniSpeed
 * whenever speed or aniSpeed is set. Outside the catch scene, MoveUpwards and MoveDownwards tween
 * the local height around a remembered rest position.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class FishMove : MonoBehaviour
{
	public enum MoveType
	{
		Fish,
		Seahorse,
		UnRotate,
		Shuimu
	}

	[Header("移动类型")]
	public MoveType moveType;

	[Header("移动速度")]
	[SerializeField]
	private float speed = 1f;

	/// <summary>
	/// Multiplier applied to speed when it is read through Speed. A negative value makes the
	/// straight and jellyfish movers go backwards.
	/// </summary>
	private float speedRate = 1f;

	/// <summary>
	/// Either +1 or -1, picked at random in Start. It sets which way CircleFishMove bends the
	/// heading.
	/// </summary>
	private float rotateForward = 1f;

	[Header("基准移动速度")]
	[SerializeField]
	private float deafultSpeed = 0.5f;

	private float aniSpeed = 1f;

	[Header("转身速度")]
	[SerializeField]
	private float rotateSpeed = 0.5f;

	[Header("是否播休闲动作")]
	[SerializeField]
	private bool playIdle;

	[Header("停止距离")]
	[SerializeField]
	private float stopDistance = 1.5f;

	[SerializeField]
	private bool isCircleMove;

	[SerializeField]
	private float circleRange = 0.5f;

	[SerializeField]
	private float circleSpeed = 0.2f;

	[SerializeField]
	private Animator animator;

	public float turnSpeed = 1f;

	public Vector3 targetPos;

	private Action moveEnd;

	[Header("是否是捕鱼场景")]
	public bool isCatchScene;

	[HideInInspector]
	public int turnRate;

	/// <summary>
	/// Used as a spin rate in degrees per second by ShuimuTypeMove, and as a target yaw angle by
	/// MoveDownwards.
	/// </summary>
	private float randomRotateSpeed = 20f;

	private bool stop;

	private float timer;

	/// <summary>
	/// Rest local position, captured on the first MoveUpwards or MoveDownwards call. Vector3.zero
	/// doubles as the marker for "not captured yet".
	/// </summary>
	private Vector3 defaultPos = Vector3.zero;

	/// <summary>
	/// Offset from the fish to the target when MoveTo was called. CircleFishMove compares the live
	/// offset against it to detect passing the target.
	/// </summary>
	private Vector3 distanceR;

	private Tween tween;

	public float SpeedRate
	{
		get
		{
			return speedRate;
		}
		set
		{
			speedRate = value;
		}
	}

	public bool IsCircleMove
	{
		get
		{
			return isCircleMove;
		}
		set
		{
			isCircleMove = value;
		}
	}

	public float Speed
	{
		get
		{
			return speed * speedRate;
		}
		// Stores the base speed and rescales the animator. For example, speed 1, deafultSpeed 0.5
		// and aniSpeed 1 play the animation at 2x. A zero deafultSpeed pins the animator speed to
		// 1 so nothing is divided by zero.
		set
		{
			speed = value;
			if (deafultSpeed == 0f)
			{
				if (animator != null)
				{
					animator.speed = 1f;
				}
			}
			else if (animator != null)
			{
				animator.speed = speed / deafultSpeed * aniSpeed;
			}
		}
	}

	public float AniSpeed
	{
		get
		{
			return aniSpeed;
		}
		set
		{
			aniSpeed = value;
			if (deafultSpeed == 0f)
			{
				if (animator != null)
				{
					animator.speed = 1f;
				}
			}
			else if (animator != null)
			{
				animator.speed = speed / deafultSpeed * aniSpeed;
			}
		}
	}

	public float CircleRange
	{
		get
		{
			return circleRange;
		}
		set
		{
			circleRange = value;
		}
	}

	public float CircleSpeed
	{
		get
		{
			return circleSpeed;
		}
		set
		{
			circleSpeed = value;
		}
	}

	public float StopDistance
	{
		get
		{
			return stopDistance;
		}
		set
		{
			stopDistance = value;
		}
	}

	public Animator Anim => animator;

	private void Awake()
	{
		// The target starts at the spawn position, so distance-based movers count the fish as
		// already arrived until MoveTo is called.
		targetPos = base.transform.position;
	}

	private void Start()
	{
		if (deafultSpeed == 0f)
		{
			if (animator != null)
			{
				animator.speed = 1f;
			}
		}
		else if (animator != null)
		{
			animator.speed = speed / deafultSpeed * aniSpeed;
		}
		timer = UnityEngine.Random.Range(5f, 10f);
		// About half of the fish bend their circle the other way.
		if (UnityEngine.Random.Range(0, 2) == 1)
		{
			rotateForward = -1f;
		}
	}

	public void MoveTo(Vector3 target, Action moveEnd)
	{
		targetPos = target;
		// Only the plane of motion is kept: the catch scene moves in x/y at the fish's current
		// depth, and other scenes move in x/z at its current height.
		if (isCatchScene)
		{
			targetPos.z = base.transform.position.z;
		}
		else
		{
			targetPos.y = base.transform.position.y;
		}
		distanceR = targetPos - base.transform.position;
		this.moveEnd = moveEnd;
	}

	public void StopMove()
	{
		// Pauses both the Update movement and the animator until ReMove is called. The target and
		// the callback are kept.
		stop = true;
		if (animator != null)
		{
			animator.enabled = false;
		}
	}

	public void ReMove()
	{
		stop = false;
		if (animator != null)
		{
			animator.enabled = true;
		}
	}

	private void Update()
	{
		if (stop)
		{
			return;
		}
		switch (moveType)
		{
		case MoveType.Fish:
			FishTypeMove();
			break;
		case MoveType.Seahorse:
			SeahorseTypeMove();
			break;
		case MoveType.UnRotate:
			UnRotateMove();
			break;
		case MoveType.Shuimu:
			ShuimuTypeMove();
			break;
		}
	}

	private void FishTypeMove()
	{
		if (IsCircleMove)
		{
			CircleFishMove();
		}
		else
		{
			FishTypeMoveStright();
		}
	}

	private void FishTypeMoveStright()
	{
		// The catch scene measures x/y distance only, because Vector2 drops z. Other scenes zero
		// out y and measure x/z distance.
		float num = (isCatchScene ? Vector2.Distance(base.transform.position, targetPos) : Vector3.Distance(new Vector3(base.transform.position.x, 0f, base.transform.position.z), new Vector3(targetPos.x, 0f, targetPos.z)));
		if (num > stopDistance)
		{
			FishTypeMoveUpdate(targetPos);
			return;
		}
		// The callback is cleared before it is invoked, so it fires only once. This also means a
		// callback that calls MoveTo with a new callback is not wiped out afterwards.
		Action action = moveEnd;
		moveEnd = null;
		action?.Invoke();
	}

	/// <summary>
	/// Fires and clears the pending callback without the fish reaching the target.
	/// </summary>
	public void IdleEnd()
	{
		Action action = moveEnd;
		moveEnd = null;
		action?.Invoke();
	}

	private void CircleFishMove()
	{
		// The heading is flattened onto the movement plane and stretched to length 5 as a
		// look-ahead. A heading perpendicular to the plane falls back to a small +x vector.
		Vector3 vector = Vector3.ProjectOnPlane(base.transform.forward, isCatchScene ? new Vector3(0f, 0f, 1f) : new Vector3(0f, 1f, 0f)).normalized * 5f;
		if (vector == Vector3.zero)
		{
			vector = new Vector3(0.1f, 0f, 0f);
		}
		// Per-frame turn in degrees about z is circleRange minus circleSpeed times how directly
		// the fish faces the target. For example, range 0.5 and speed 0.2 turn 0.3 degrees when
		// facing the target (dot 1) and 0.7 degrees when facing away (dot -1), so the fish curves
		// harder when off course.
		float z = rotateForward * (circleRange - Vector3.Dot(vector.normalized, (targetPos - base.transform.position).normalized) * circleSpeed);
		vector = Quaternion.Euler(0f, 0f, z) * vector;
		FishTypeMoveUpdate(base.transform.position + vector);
		// The circle move ends once the live offset points opposite to the original MoveTo offset,
		// which means the fish has passed the target.
		if (Vector3.Dot(targetPos - base.transform.position, distanceR) < 0f)
		{
			Action action = moveEnd;
			moveEnd = null;
			action?.Invoke();
		}
	}

	private void FishTypeMoveUpdate(Vector3 targetPos)
	{
		// The fish moves along its flattened heading, not straight at the target, and then turns
		// toward the target. Mathf.Max keeps a negative Speed from giving RotateTowards a negative
		// step, which would turn the fish away.
		base.transform.position += Vector3.ProjectOnPlane(base.transform.forward, isCatchScene ? new Vector3(0f, 0f, 1f) : new Vector3(0f, 1f, 0f)) * Speed * Time.deltaTime;
		Quaternion quaternion = Quaternion.LookRotation(targetPos - base.transform.position + (float)turnRate * base.transform.right * 0.1f, isCatchScene ? new Vector3(0f, 1f, 0f) : new Vector3(0f, 0f, 1f));
		// Turn rate in degrees per second is Speed * rotateSpeed * 90 * turnSpeed. For example, 1,
		// 0.5 and 1 give 45 degrees per second.
		base.transform.rotation = Quaternion.RotateTowards(base.transform.rotation, quaternion, Time.deltaTime * Mathf.Max(0f, Speed) * rotateSpeed * 90f * turnSpeed);
	}

	private void SeahorseTypeMove()
	{
		// The seahorse and jellyfish movers do nothing outside the catch scene, so their callbacks
		// never fire there.
		if (!isCatchScene)
		{
			return;
		}
		if (Vector3.Distance(base.transform.position, targetPos) > stopDistance)
		{
			// Steps straight toward the target, scaled by how much of the heading lies in the
			// plane, and yaws about the up axis to face the target.
			base.transform.position = Vector3.MoveTowards(base.transform.position, targetPos, Vector3.ProjectOnPlane(base.transform.forward, isCatchScene ? new Vector3(0f, 0f, 1f) : new Vector3(0f, 1f, 0f)).magnitude * Speed * Time.deltaTime);
			Quaternion quaternion = Quaternion.LookRotation(Vector3.ProjectOnPlane(targetPos - base.transform.position, isCatchScene ? new Vector3(0f, 1f, 0f) : new Vector3(0f, 0f, 1f)), isCatchScene ? new Vector3(0f, 1f, 0f) : new Vector3(0f, 0f, 1f));
			base.transform.rotation = Quaternion.RotateTowards(base.transform.rotation, quaternion, Time.deltaTime * Mathf.Max(0f, Speed) * rotateSpeed * 90f);
			return;
		}
		Action action = moveEnd;
		moveEnd = null;
		action?.Invoke();
	}

	private void ShuimuTypeMove()
	{
		if (!isCatchScene)
		{
			return;
		}
		if (Vector3.Distance(base.transform.position, targetPos) > stopDistance)
		{
			base.transform.position = Vector3.MoveTowards(base.transform.position, targetPos, Speed * Time.deltaTime);
			// While Speed is negative, MoveTowards backs away from the target and the fish spins
			// around y. Otherwise each frame re-rolls the spin rate to plus or minus 15 to 20
			// degrees per second for the next backward phase.
			if (Speed < 0f)
			{
				base.transform.Rotate(Vector3.up * Time.deltaTime * randomRotateSpeed);
			}
			else if (UnityEngine.Random.Range(0, 2) == 1)
			{
				randomRotateSpeed = UnityEngine.Random.Range(15f, 20f);
			}
			else
			{
				randomRotateSpeed = 0f - UnityEngine.Random.Range(15f, 20f);
			}
			return;
		}
		Action action = moveEnd;
		moveEnd = null;
		action?.Invoke();
	}

	public void MoveUpwards()
	{
		if (!isCatchScene)
		{
			// Tweens local y to 0.5 above the rest height over 2 seconds. Any running height tween
			// is killed first so the two don't compete.
			if (defaultPos == Vector3.zero)
			{
				defaultPos = base.transform.localPosition;
			}
			AniSpeed = 0.6f;
			tween?.Kill();
			tween = base.transform.DOLocalMoveY(defaultPos.y + 0.5f, 2f);
		}
	}

	public void MoveDownwards()
	{
		if (!isCatchScene)
		{
			if (defaultPos == Vector3.zero)
			{
				defaultPos = base.transform.localPosition;
			}
			AniSpeed = 0.4f;
			tween?.Kill();
			tween = base.transform.DOLocalMoveY(defaultPos.y - 0.5f, 5f);
			if (UnityEngine.Random.Range(0, 2) == 1)
			{
				// Picks a yaw of 180 plus or minus 30 to 45 degrees, which the fish turns to over
				// the same 5 seconds it takes to sink.
				randomRotateSpeed = 180f + UnityEngine.Random.Range(30f, 45f);
			}
			else
			{
				randomRotateSpeed = 180f - UnityEngine.Random.Range(30f, 45f);
			}
			base.transform.DOLocalRotate(Vector3.up * randomRotateSpeed, 5f);
		}
	}

	private void UnRotateMove()
	{
		// Slides straight to the target without changing rotation, in both scenes.
		if (Vector3.Distance(base.transform.position, targetPos) > stopDistance)
		{
			base.transform.position = Vector3.MoveTowards(base.transform.position, targetPos, Speed * Time.deltaTime);
			return;
		}
		Action action = moveEnd;
		moveEnd = null;
		action?.Invoke();
	}
}
