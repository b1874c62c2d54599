/*
 * Exposes an array of item prefabs as a public field for the inspector.
 */
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;

public class ShopItemPanel : MonoBehaviour {

    public GameObject[] itemPrefs;
    public void InstanceGo()
    {
    }
}
