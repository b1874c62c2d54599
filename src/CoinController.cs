/*
 * Singleton that spawns gold coin objects from a pool; while Hide is set it spawns nothing and
 * returns null, which callers must handle.
 */
using DG.Tweening;
using UnityEngine;
using PathologicalGames;

/// <summary>
/// 爆金币
/// </summary>
public class CoinController : SingleTonBase<CoinController>
{
    [SerializeField] private SpawnPool pool;

    [SerializeField] private Transform gold;

    public bool Hide { get; set;  }

    /// <summary>
    /// 创建一个金币
    /// </summary>
    public Transform CreateGold()
    {
        if (Hide) return null;
        return pool.Spawn(gold);
    }
}
