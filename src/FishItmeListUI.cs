/*
 * Holds an inspector-filled list of FishItmeUI components for one container.
 */
using UnityEngine;
using System.Collections.Generic;

public class FishItmeListUI : ObjectBase
{
    public List<FishItmeUI> fishItmeUIs = new List<FishItmeUI>();
}
