/*
 * Declares an empty component with no fields or behaviour.
 */
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;

public class ShopItemDesPanel : MonoBehaviour
{
}
