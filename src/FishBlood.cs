/*
 * Shows a health bar panel and tweens each blood sprite's x scale to a new fill value with
 * DOTween. Durations are staggered so later sprites trail the first.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class FishBlood : MonoBehaviour
{
	[SerializeField]
	private GameObject panel;

	[SerializeField]
	private SpriteRenderer[] imgBloods;

	private float duration = 3f;

	private float time;

	private Dictionary<Transform, Tweener> twDic = new Dictionary<Transform, Tweener>();

	private float twDuration = 0.15f;

	public void Init()
	{
		for (int i = 0; i < imgBloods.Length; i++)
		{
			imgBloods[i].transform.localScale = Vector3.one;
		}
		HideBlood();
	}

	public void ShowBlood()
	{
		time = 0f;
		panel.SetActive(value: true);
	}

	public void ChangeBlood(float targetValue)
	{
		// Durations grow by 0.3 for each sprite. For example, three sprites get 0.15, 0.45 and
		// 0.75 seconds.
		twDuration = 0.15f;
		for (int i = 0; i < imgBloods.Length; i++)
		{
			Transform transform = imgBloods[i].transform;
			if (twDic.ContainsKey(transform))
			{
				// Any running tween on the sprite is killed before the new one replaces it, so two
				// tweens never drive the same scale.
				twDic[transform]?.Kill();
				twDic[transform] = null;
				// A negative target value is clamped to 0.
				twDic[transform] = transform.DOScaleX((!(targetValue >= 0f)) ? 0f : targetValue, twDuration);
			}
			else
			{
				twDic.Add(transform, transform.DOScaleX((!(targetValue >= 0f)) ? 0f : targetValue, twDuration));
			}
			twDuration += 0.3f;
		}
	}

	public void HideBlood()
	{
		panel.SetActive(value: false);
	}

	public void DestroySelf()
	{
		panel.SetActive(value: false);
	}

	private void Update()
	{
	}
}
