/*
 * Holds the boost sprite, which Level sets to the nitro button's Boost child.
 */
using UnityEngine;
public class SteerNew : MonoBehaviour
{
	public GameObject boostSprite;
}
