/*
 * Exposes the charm level rows, loaded once through Instance, as one array with no lookup.
 */
using UnityEngine;
/// <summary>
/// Charm level table.
/// </summary>
public class MeiLiDataManager : DataManagerBase<MeiLiDataManager, MeiliVO>
{

    protected override string AssetPath { get { return "Data/MeiliData"; } }

    public MeiliData[] GetMeiLiDatas()
    {
        return data.meili;
    }
}
