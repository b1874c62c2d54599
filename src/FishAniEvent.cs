/*
 * Steers a FishMove through Swing, Move and MoveEnd. The fish starts still and randomly turned;
 * Move gives a burst of speed that then decays each frame, and MoveEnd slows the animation and
 * sinks the fish.
 */
using UnityEngine;

public class FishAniEvent : MonoBehaviour
{
	public FishMove fishMove;

	[SerializeField]
	private float speedRate;

	private bool SpeedRate;

	private void Start()
	{
		fishMove.SpeedRate = 0f;
		fishMove.AniSpeed = 0.5f;
		fishMove.transform.localEulerAngles = new Vector3(0f, Random.Range(140f, 220f), 0f);
	}

	public void Swing(int forward)
	{
		fishMove.turnRate = forward;
	}

	public void Move()
	{
		SpeedRate = true;
		fishMove.SpeedRate = 1f;
		fishMove.AniSpeed = 1f;
		fishMove.MoveUpwards();
	}

	public void MoveEnd()
	{
		fishMove.AniSpeed = 0.5f;
		fishMove.MoveDownwards();
	}

	private void Update()
	{
		if (SpeedRate)
		{
			// Speed decays by speedRate per second and is clamped at -0.1, so the fish can drift
			// slightly backwards.
			fishMove.SpeedRate = Mathf.Max(-0.1f, fishMove.SpeedRate - Time.deltaTime * speedRate);
		}
	}
}
