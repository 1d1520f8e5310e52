/*
 * vehicleArray holds six per-vehicle wheel and colour choices, each starting at 1. It is static,
 * so it outlives Build, while Wheels and ColorsArr are set for each scene.
 */
using UnityEngine;
public class VehicleManager : MonoBehaviour
{
	public class Vehicle
	{
		public int currentWheel = 1, currentColor = 1;
	}
	public static Vehicle[] vehicleArray = { new Vehicle(), new Vehicle(), new Vehicle(), new Vehicle(), new Vehicle(), new Vehicle() };
	public Texture[] Wheels;
	public Color[] ColorsArr;
}
