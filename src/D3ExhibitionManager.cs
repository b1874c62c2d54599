/*
 * A MonoBehaviour whose Start and Update callbacks contain no code.
 */
using UnityEngine;

public class D3ExhibitionManager : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
