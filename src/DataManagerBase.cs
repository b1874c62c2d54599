using UnityEngine;
/// <summary>
/// Base of every table manager: one instance per manager type, whose table (TVO) is loaded once
/// from Resources at AssetPath when the instance is first asked for.
/// </summary>
public abstract class DataManagerBase<TManager, TVO>
    where TManager : DataManagerBase<TManager, TVO>, new()
    where TVO : ScriptableObject
{
    private static TManager instance;

    public static TManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new TManager();
                instance.data = Resources.Load<TVO>(instance.AssetPath);
                if (instance.data == null)
                {
                    Debug.LogError("table not found: " + instance.AssetPath);
                }
            }
            return instance;
        }
    }

    protected TVO data;

    protected abstract string AssetPath { get; }
}
