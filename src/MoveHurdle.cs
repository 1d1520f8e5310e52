/*
 * Starts and stops the Animation on its own object, which is Counter in Level.
 */
using UnityEngine;
public class MoveHurdle : MonoBehaviour
{
	public void startAnim()
	{
		animation.Play();
	}
	public void stopAnim()
	{
		animation.Stop();
	}
}
