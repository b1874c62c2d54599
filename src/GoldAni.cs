/*
 * A pooled effect that despawns itself into its SpawnPool about 1.2 seconds after each enable.
 */
using UnityEngine;
using DG.Tweening;
using PathologicalGames;

public class GoldAni : MonoBehaviour {
    [SerializeField]
    private SpawnPool pool;
    float timeCount;

    public void SetGoldNum(int num)
    {

    }
    void OnEnable()
    {
        // Reset on each enable because the pool reuses the instance.
        timeCount = 1.2f;
    }
   
    public void Update()
    {
        timeCount -= Time.deltaTime;
        if (timeCount < 0)
        {
            pool.Despawn(transform);
        }
    }
   
}
