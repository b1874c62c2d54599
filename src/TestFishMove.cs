using UnityEngine;

/// <summary>
/// Sends the fish to this object's position and sends it there again each time a move ends.
/// </summary>
public class TestFishMove : MonoBehaviour {
    public FishMove fish;
	// Use this for initialization
	void Start () {
        fish.MoveTo(transform.position,MoveEnd);
    }

    void MoveEnd()
    {
        // Calls itself again on each move end, so the movement repeats for as long as the fish
        // finishes moves.
        fish.MoveTo(transform.position, MoveEnd);
    }

    // Update is called once per frame
    void Update () {
	}
}
