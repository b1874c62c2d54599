/*
 * Moves an actor along a NavMeshAgent path and mirrors the move in an Animator. Run sets the
 * destination, a random speed and state 1. Each frame Update copies the agent's next position onto
 * gob_trans and picks a facing from the step. Within 0.1 of the target on the XZ plane it stops
 * and invokes Run's callback.
 */
using UnityEngine;
using UnityEngine.AI;

public class ActorAnimator : MonoBehaviour
{
	public enum Forward
	{
		up = 0,
		down,
		left,
		right,
	}
	[SerializeField] private Animator _animator;
	[SerializeField] private NavMeshAgent _navAgent;
	[SerializeField] private Transform gob_trans;

	private System.Action callback;
	private Vector3 targetPos;

	public void Run(Vector3 position, System.Action callback)
	{
		_navAgent.isStopped = false;
		this.callback = callback;
		this.targetPos = position;
		_navAgent.SetDestination(position);
		_animator.SetInteger("state", 1);
		_navAgent.speed = Random.Range(0.2f, 0.4f);
	}

	public void SetForward(Forward forward)
	{
		_animator.SetInteger("forward", (int)forward);
	}

	// 是否有表情
	public void RandomBiaoqing(int biaoqing = 0)
	{
		_animator.SetInteger("biaoqing", biaoqing);
	}

	public void Idle()
	{
		_navAgent.isStopped = true;
		_animator.SetInteger("state", 0);
	}

	void Start()
	{
		// Agent rotation is off so transform.forward and transform.right stay fixed as the axes
		// SetForward(Vector3) compares against.
		_navAgent.updateRotation = false;
	}

	private void Update()
	{
		if (!_navAgent.isStopped)
		{
			// Height is ignored, since each Vector2 becomes a Vector3 with z 0: (2,0,3) against
			// (2,5,3.05) is 0.05 apart and counts as arrived.
			if (Vector3.Distance(new Vector2(targetPos.x, targetPos.z), new Vector2(gob_trans.position.x, gob_trans.position.z)) > 0.1f)
			{
				Vector3 forward = _navAgent.nextPosition - gob_trans.position;
				SetForward(forward);
				gob_trans.position = _navAgent.nextPosition;
			}
			else
			{
				_navAgent.isStopped = true;
				callback?.Invoke();
			}
		}
	}

	public void SetForward(Vector3 forward)
	{
		// A 0.75 threshold accepts steps within about 41 degrees of an axis, so a diagonal (dot
		// about 0.71) or a zero step keeps the previous facing.
		if (Vector3.Dot(transform.forward, forward.normalized) > 0.75f)
		{
			SetForward(Forward.up);
		}
		else if (Vector3.Dot(-transform.forward, forward.normalized) > 0.75f)
		{
			SetForward(Forward.down);
		}
		else if (Vector3.Dot(-transform.right, forward.normalized) > 0.75f)
		{
			SetForward(Forward.left);
		}
		else if (Vector3.Dot(transform.right, forward.normalized) > 0.75f)
		{
			SetForward(Forward.right);
		}
	}

	public Vector3 GetPosition()
	{
		return gob_trans.position;
	}
}
