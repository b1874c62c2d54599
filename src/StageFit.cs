/*
 * On screens wider than 9:16, moves the object along local z and scales it up in proportion to how
 * far the aspect ratio exceeds 0.5625.
 */
using UnityEngine;

public class StageFit : MonoBehaviour
{
	private float perfectFit = 0.5625f;

	private float maxFit = 0.75f;

	private float balance = 0.1875f;

	private float moveUp = 3.2f;

	private float maxScale = 1.33f;

	private void Awake()
	{
		int width = Screen.width;
		int height = Screen.height;
		float num = (float)width / (float)height;
		Debug.LogError("屏幕宽：" + width + " 高：" + height + " 宽高比：" + num);
		if (num > perfectFit)
		{
			// For example, a 3:4 screen (0.75) is one balance step past 0.5625, giving z = 3.2 and
			// scale 1.33. Narrower screens keep the prefab's own values.
			float z = (num - perfectFit) / balance * moveUp;
			base.transform.localPosition = new Vector3(base.transform.localPosition.x, base.transform.localPosition.y, z);
			float num2 = (num - perfectFit) / balance * 0.33f + 1f;
			base.transform.localScale = new Vector3(num2, num2, num2);
		}
	}
}
