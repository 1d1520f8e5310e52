/*
 * ChangeState logs the game state and sound names, which the tests search for.
 */
using UnityEngine;
public class GameManager : SingeltonBase<GameManager>
{
	public enum SoundState { LEVELFAILSOUND }
	public enum GameState { CRASHED }
	public void ChangeState(SoundState sound, GameState state)
	{
		Debug.Log("State: " + state + ", sound: " + sound);
	}
}
