/// <summary>
/// A serializable integer range given by a min and a max.
/// </summary>
[System.Serializable]
public class RandomNum
    {
        public int min;
        public int max;

    }
