/*
 * Spawns a pooled GoldAni at a position, rotated 90 degrees about X, and passes the number to it.
 */
using UnityEngine;
using PathologicalGames;

public class GoldCreator : SingleTonBase<GoldCreator> {
    [SerializeField]
    private SpawnPool pool;
    [SerializeField]
    private GoldAni goldAni;
    public void CreateGold(Vector3 position,int num)
    {
        GoldAni o = pool.Spawn(goldAni.transform, position, Quaternion.Euler(90, 0, 0)).GetComponent<GoldAni>();
        o.SetGoldNum(num);
    }
}
