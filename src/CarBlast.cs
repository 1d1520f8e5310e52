/*
 * Holds the wreck parts, which Level sets to the wheel and body.
 */
using UnityEngine;
public class CarBlast : MonoBehaviour
{
	public GameObject[] parts;
}
