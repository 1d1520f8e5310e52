/*
 * ReSpawnMsg activates msg, which Level wires to the TryAgainPanel.
 */
using UnityEngine;
public class CarRespawn : MonoBehaviour
{
	public GameObject msg;
	public void ReSpawnMsg()
	{
		msg.SetActive(true);
	}
}
