/*
 * Adds nothing to SeaThing; it only gives a distinct component type.
 */
using UnityEngine;

public class StarController : SeaThing
{
}
