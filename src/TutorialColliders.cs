/*
 * Tutorial trigger zones told apart by their own object name (col1 to col5). When an object named
 * "Truck Body" enters, each shows msg and logs analytics events. col1 to col4 pause the game by
 * setting the time scale to zero, and col1 also activates HurdleCollider when one is assigned.
 * col5 disables its own collider so it fires only once and does not pause. Instead it makes the
 * Player2 body kinematic, places it at the trigger facing 90 degrees of yaw, switches the camera
 * to its default view and resets the Biker's local position.
 */
using UnityEngine;
public class TutorialColliders : MonoBehaviour 
{

	public GameObject HurdleCollider;
	public GameObject msg;

    void Start()
    {

    }

    void Update()
    {

    }
    void OnTriggerEnter(Collider col)
    {

		if(col.gameObject.name=="Truck Body")
		{
		
			if(gameObject.name=="col1")
			{
				if(HurdleCollider!=null)
					HurdleCollider.SetActive(true);
				msg.SetActive(true);
				// A time scale of zero halts physics and scaled time until other code restores it.
				Time.timeScale=0;
				SingeltonBase<GAManager>.Instance.LogDesignEvent("Tutorial::Intruction2");
			}
			else if(gameObject.name=="col2")
			{
				msg.SetActive(true);
				Time.timeScale=0;
				
				SingeltonBase<GAManager>.Instance.LogDesignEvent("Tutorial::Intruction3");
				SingeltonBase<GAManager>.Instance.LogDesignEvent("Tutorial::Hurdle1Escaped");
				
			}
			else if(gameObject.name=="col3")
			{
				msg.SetActive(true);
				Time.timeScale=0;
				SingeltonBase<GAManager>.Instance.LogDesignEvent("Tutorial::Intruction4");
				SingeltonBase<GAManager>.Instance.LogDesignEvent("Tutorial::Hurdle1Escaped");
				
			}
			else if(gameObject.name=="col4")
			{
				msg.SetActive(true);
				Time.timeScale=0;
				SingeltonBase<GAManager>.Instance.LogDesignEvent("Tutorial::Intruction5");
				SingeltonBase<GAManager>.Instance.LogDesignEvent("Tutorial::Hurdle1Escaped");
				
			}
			else if(gameObject.name=="col5")
			{
				
				collider.enabled=false;
				msg.SetActive(true);
				GameObject body=GameObject.FindGameObjectWithTag("Player2");
				body.rigidbody.isKinematic=true;
				body.transform.eulerAngles=new Vector3(0,90,0);
				body.transform.position=this.transform.position;
				SmoothFollow.defaultView=true;
				GameObject.FindGameObjectWithTag("Biker").transform.localPosition=new Vector3(0,0,0);
				SingeltonBase<GAManager>.Instance.LogDesignEvent("Tutorial::Intruction5");
				SingeltonBase<GAManager>.Instance.LogDesignEvent("Tutorial::Hurdle1Escaped");
				
			}
		}
      
    }

   

}
