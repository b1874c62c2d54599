/*
 * Sets renderer sorting orders from the z position and a chosen layer, in OnEnable and, while
 * _update is set, every frame. At z 1.5 on middle the order is 4000 - 150 + 1000 = 4850, so a
 * lower z draws on top. In the array form each renderer adds its index.
 */
using UnityEngine;

public class LayerSet : MonoBehaviour
{
	public enum Layer
	{
		low = 0,
		middle = 1,
		top = 2,
	}
	[SerializeField] private Layer layer = Layer.low;
	[SerializeField] private bool _update = true;
	[SerializeField] private Renderer renderer;
	[SerializeField] private Renderer[] renderers;

	void Start()
	{

	}

	private void OnEnable()
	{
		if (renderers == null || renderers.Length == 0)
		{
			if (this.renderer == null)
			{
				// Falls back to this object's own Renderer when no array is set.
				this.renderer = GetComponent<Renderer>();
			}


		}
		RefreshSortingOrder();
	}

	void Update()
	{
		if (_update)
		{
			RefreshSortingOrder();
		}
	}

	void RefreshSortingOrder()
	{
		if (renderers != null && renderers.Length > 0)
		{
			for (int i = 0; i < renderers.Length; i++)
			{
				renderers[i].sortingOrder = 4000 + (int)(-transform.position.z * 100) + (int)layer * 1000 + i;
			}
		}
		else
		{
			renderer.sortingOrder = 4000 + (int)(-transform.position.z * 100) + (int)layer * 1000;
		}
	}
}
