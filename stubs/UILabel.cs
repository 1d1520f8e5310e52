using UnityEngine;
// Stand-in for NGUI's label: it prints its text while shown.
public class UILabel : MonoBehaviour
{
	string shown;
	public string text
	{
		get => shown;
		set
		{
			if (value != shown && gameObject.activeInHierarchy)
				Debug.Log(name + ": " + value);
			shown = value;
		}
	}
}
