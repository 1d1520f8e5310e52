/*
 * When "Truck Body" enters the water it releases the camera, silences the car's audio object,
 * spawns a splash at the car's x and z one unit above the trigger, and plays the sound if enabled.
 * One second later it asks CarRespawn for the respawn message.
 */
using UnityEngine;
using System.Collections;
public class WaterEff : MonoBehaviour {

	 public GameObject splash;
	public AudioClip sound;
	
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
	void OnTriggerEnter(Collider col)
	{
		Debug.Log("DASFA"+col.gameObject.name);
		if(col.gameObject.name=="Truck Body")
		{
			
			SmoothFollow.target=null ;
			
			
			if(col.gameObject.transform.root!=null)
				col.gameObject.transform.root.GetComponent<WheelControllerGeneric>().CarAudio.SetActive(false);
			
			Instantiate (splash,new Vector3(col.transform.position.x,transform.position.y+1,col.transform.position.z), Quaternion.identity);
			if(UserPrefs.isSound)
			{
				SingeltonBase<SoundManager>.Instance.audio.PlayOneShot(sound);
			}
			StartCoroutine("levelFail");
		}
	}
	IEnumerator levelFail()
	{
		// WaitForSeconds counts scaled time, so a zero time scale would hold this back.
		yield return new WaitForSeconds(1);
		FindObjectOfType<CarRespawn>().ReSpawnMsg();
	}
}
