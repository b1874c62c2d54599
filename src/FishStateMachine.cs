/*
 * On leaving an animator state, sends the configured method name to the animator's GameObject.
 * Missing receivers are ignored, and an empty name sends nothing.
 */
#pragma warning disable 

using UnityEngine;

public class FishStateMachine : StateMachineBehaviour
{
	[SerializeField] private string exitMethod = "OnStateExit";

	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		base.OnStateExit(animator, stateInfo, layerIndex);

		if (!string.IsNullOrEmpty(exitMethod))
		{
			animator.SendMessage(exitMethod, SendMessageOptions.DontRequireReceiver);
		}
	}

}
