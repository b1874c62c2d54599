/*
 * Holds the item slots of one shop scroll row.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RowFishItmeUI : ObjectBase
{
	public List<FishItmeUI> fishItmeUIs = new List<FishItmeUI>();
}
