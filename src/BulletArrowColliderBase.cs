/*
 * Abstract collider wrapper that forwards Unity's collision-enter and trigger-enter events to
 * callbacks supplied through the two Init overloads. Subclasses decide how the collider is enabled
 * and sized.
 */
using System;
using UnityEngine;

public abstract class BulletArrowColliderBase : MonoBehaviour
{
	protected Action<Collision> CollisionEnter;

	protected Action<Collider> TriggerEnter;

	public abstract void EnableCollider(bool enabled = false);

	public abstract void SetRange(float range);

	protected virtual void Awake()
	{
	}

	/// <summary>
	/// Each Init overload replaces only its own callback. An event whose callback was never set is
	/// silently ignored.
	/// </summary>
	public void Init(Action<Collision> collisionEnter)
	{
		CollisionEnter = collisionEnter;
	}

	public void Init(Action<Collider> triggerEnter)
	{
		TriggerEnter = triggerEnter;
	}

	private void OnCollisionEnter(Collision collision)
	{
		if (CollisionEnter != null)
		{
			CollisionEnter(collision);
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (TriggerEnter != null)
		{
			TriggerEnter(other);
		}
	}

	private void Update()
	{
	}
}
