using UnityEngine;
// No analytics service here: design events go to the log.
public class GAManager : SingeltonBase<GAManager>
{
	public void LogDesignEvent(string eventName)
	{
		Debug.Log("Design event: " + eventName);
	}
}
