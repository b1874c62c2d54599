/// <summary>
/// Serializable holder pairing a GameObject with a min and max float.
/// </summary>
[System.Serializable]
public class RandomPlay
{
    public UnityEngine.GameObject gob;
    public float min;
    public float max;
}
