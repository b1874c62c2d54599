/*
 * Activates the aim reticle matching a prop type and scales that type's range sprite. The YuEr and
 * DianDan types read their radius from configuration entries 103 and 105, and every other type
 * uses a radius of 1.
 */
using UnityEngine;

public class GunSight : MonoBehaviour
{
	[Tooltip("依赖顺序 -- 0：正常  1：鱼饵  2：渔网  3：电弹")]
	[SerializeField]
	private GameObject[] goAims;

	[SerializeField]
	private SpriteRenderer[] renderRanges;

	/// <summary>
	/// -1 marks a range that has not been read yet. Each range is parsed from configuration on
	/// first use and cached per instance.
	/// </summary>
	private float dianDanRange = -1f;

	private float yuErRange = -1f;

	private PropType type;

	public void Init(PropType propType)
	{
		type = propType;
		SetAimGo();
		SetRange();
	}

	private void SetAimGo()
	{
		for (int i = 0; i < goAims.Length; i++)
		{
			// Only the reticle whose index equals the PropType value is active, so goAims and
			// renderRanges must follow the enum order.
			goAims[i].SetActive(i == (int)type);
		}
	}

	public void SetColor(Color color)
	{
		// Reading .material gives this renderer its own material instance, so the color change
		// does not reach other objects sharing the material.
		renderRanges[(int)type].GetComponent<Renderer>().material.color = color;
	}

	private void SetRange()
	{
		float num = 1f;
		switch (type)
		{
		case PropType.YuEr:
			if (yuErRange == -1f)
			{
				// Parsed with the invariant culture so a decimal point reads the same under any
				// device locale.
				yuErRange = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(103).configure, System.Globalization.CultureInfo.InvariantCulture);
			}
			num = yuErRange;
			break;
		case PropType.DianDan:
			if (dianDanRange == -1f)
			{
				dianDanRange = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(105).configure, System.Globalization.CultureInfo.InvariantCulture);
			}
			num = dianDanRange;
			break;
		}
		renderRanges[(int)type].transform.localScale = new Vector3(num, num, num);
	}
}
