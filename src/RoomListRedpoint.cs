/*
 * Calls OnConditionChange once at start and again on each scene-unlock, bag-info and bag-data
 * event raised by AquariumMainGame.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomListRedpoint : MonoBehaviour {

    [SerializeField]
    private GameObject gob_redpoint;
    // Use this for initialization
    void Start() {
        OnConditionChange();
        AquariumMainGame.Instance.OnSceneUnlocked += OnConditionChange;
        AquariumMainGame.Instance.OnBagInfoChanged += OnConditionChange;
        AquariumMainGame.Instance.OnBagDataChanged += OnConditionChange;
    }

    void OnConditionChange() {
    }
}
