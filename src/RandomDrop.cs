/// <summary>
/// A serializable pair of an sn and an integer value.
/// </summary>
[System.Serializable]
public class RandomDrop
    {
        public int sn;
        public int value;
    }
