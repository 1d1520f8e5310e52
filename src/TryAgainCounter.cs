/*
 * Counts down whole seconds after being enabled and shows what remains in label; once time passes
 * endTime it reports a crash and a level-fail event and hides Panel.
 */
using UnityEngine;
public class TryAgainCounter : MonoBehaviour 
{
	public UILabel label;
	public GameObject Panel;
	bool isTryAgainEnabled;
	int startTime;
	int endTime;
	int count=4;
	// Use this for initialization
	void Start () {
	}
    void Update()
	{
		
	}
	void FixedUpdate()
	{
		// Cleared on expiry, so the failure is reported only once per enable.
		if(isTryAgainEnabled)
		{
			setTime();
		}
	}
	void OnEnable()
	{
		Debug.Log("TryAgainEnabled");
		isTryAgainEnabled=true;
		gameObject.transform.localScale=new Vector3(100,100,1);
		GetComponent<MoveHurdle>().startAnim();
		startTime= Mathf.FloorToInt(Time.time);
		endTime=startTime+count;
	}
	
	void OnDisable()
	{
		GetComponent<MoveHurdle>().stopAnim();
	}
	void setTime()
	{
		startTime= Mathf.FloorToInt(Time.time);
		
		// Strict comparison: with count 4, expiry comes five whole seconds after the start second.
		if(startTime> endTime)
		{
			isTryAgainEnabled=false;
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELFAILSOUND,GameManager.GameState.CRASHED);
			SingeltonBase<GAManager>.Instance.LogDesignEvent("LevelFail::Episode"+UserPrefs.currentEpisode+"::Level"+UserPrefs.currentLevel);
			Panel.SetActive(false);
			
		}
		label.text=(endTime-startTime)+"";
			
		
		
		
	}
}
