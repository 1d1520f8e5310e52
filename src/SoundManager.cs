/*
 * A singleton with no members; Level adds an AudioSource beside it.
 */
using UnityEngine;
public class SoundManager : SingeltonBase<SoundManager>
{
}
