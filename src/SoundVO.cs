/*
 * A ScriptableObject asset holding SoundData rows, each an id, a txt string and a sound string.
 */
using UnityEngine;  
[System.Serializable]
public class SoundVO : ScriptableObject  
{  
    public SoundData[] sound;  
}  
[System.Serializable]
public class SoundData
{
    public int id;
    public string txt;
    public string sound;
}
