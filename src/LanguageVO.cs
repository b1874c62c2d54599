/*
 * A ScriptableObject asset of LanguageData rows; each row holds one string column per language
 * code, so supporting another language means adding a field.
 */
using System;
using UnityEngine;


[System.Serializable]
public class LanguageVO : ScriptableObject
{
    public LanguageData[] language;
}

[System.Serializable]
public class LanguageData
{
    /// <summary>
    /// Keyed by iD with that casing, unlike the id field of the other tables.
    /// </summary>
    public int iD;
	public string txt;
	public string zhHans;
	public string en;
	public string zhHant;
	public string ja;
	public string ko;
	public string th;
	public string de;
	public string fr;
	public string br;
	public string ru;
	public string es;
	public string it;
	public string tr;
    public string ind;
}
