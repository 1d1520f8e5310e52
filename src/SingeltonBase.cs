/*
 * Instance returns the first active T, or makes a new object holding one.
 */
using UnityEngine;
public class SingeltonBase<T> : MonoBehaviour where T : Component, new()
{
	public static T Instance
	{
		get { return FindObjectOfType<T>() ?? new GameObject(typeof(T).Name).AddComponent<T>(); }
	}
}
