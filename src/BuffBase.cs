/*
 * Abstract component base requiring subclasses to implement a skill-finished callback.
 */
using UnityEngine;

public abstract class BuffBase : MonoBehaviour
{
	public abstract void SkillFinished();
}
