/*
 * Holds a vehicle's respawn point and audio object, both set by Level when the vehicle is built.
 */
using UnityEngine;
public class WheelControllerGeneric : MonoBehaviour
{
	public Transform respawnPoint;
	public GameObject CarAudio;
}
