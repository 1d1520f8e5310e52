/*
 * The camera target and view flag are static, so every instance shares them.
 */
using UnityEngine;
public class SmoothFollow : MonoBehaviour
{
	public static Transform target;
	public static bool defaultView;
	public bool reset;
}
