/*
 * A serializable pair of an int currencyType and an int num amount.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Money
{
    public int currencyType;
	public int num;
}
