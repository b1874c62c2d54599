/*
 * Pooled effect that despawns itself 1.15 s after being enabled; OnEnable resets the timer, so
 * each reuse from the pool gets the full lifetime.
 */
using UnityEngine;
using PathologicalGames;

public class CoinEffect : MonoBehaviour
{
    [SerializeField] private SpawnPool pool;

    private float duration = 1.15f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnEnable()
    {
        duration = 1.15f;
    }

    void Update()
    {
        duration -= Time.deltaTime;
        if (duration <= 0)
        {
            pool.Despawn(transform);
        }
    }
}
