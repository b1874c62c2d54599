using UnityEngine;

/// <summary>
/// Shared UI constants.
/// </summary>
public static class Constant
{
    /// <summary>
    /// Price text colour when the player cannot afford it.
    /// </summary>
    public static readonly Color redText = new Color(1f, 0.1f, 0.1f);
}
