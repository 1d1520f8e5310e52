/*
 * Handles the retry after a crash. When enabled, it reads the respawn point, takes the debris list
 * from the Player2-tagged car's CarBlast and destroys that car. A click then destroys the debris,
 * spawns the vehicle prefab chosen by UserPrefs.currentVehicle at the respawn point and hides msg.
 * Half a second later setTarget points the camera at the new body, clears the tutorial and respawn
 * flags, and reapplies the saved wheel texture, body colour and nitro button. Those later steps
 * find objects by name or tag, so the spawned prefab must contain "EmptyBody", "Truck Body" and a
 * "Wheels"-tagged object.
 */
using UnityEngine;
public class TryAgain : MonoBehaviour 
{
	
    public Transform point;
    public GameObject msg;
	private VehicleManager vehicleManager;
	GameObject[] parts;
	
	
	
	/// <summary>
	/// Unity runs OnEnable before Start, so point is set by OnEnable first and this assignment only
	/// refreshes it; vehicleManager is available only from here on.
	/// </summary>
	void Start() 
	{
		 
		vehicleManager = GameObject.FindGameObjectWithTag("VehicleManager").GetComponent<VehicleManager>();
		point =FindObjectOfType<WheelControllerGeneric>().respawnPoint;
		
	}

    void Update()
    {

    }

    void OnEnable()
    {
      
        point = FindObjectOfType<WheelControllerGeneric>().respawnPoint;
      
        GameObject deadCar = GameObject.FindGameObjectWithTag("Player2");
        parts = deadCar.GetComponent<CarBlast>().parts;
        Destroy(deadCar);

    }
	void OnClick() 
	{
		
	
		// parts is filled in OnEnable, so a click before the panel has been enabled has no debris
		// list to clear.
		for (int i = 0; i < parts.Length; i++)
		{
			Destroy(parts[i]);
		}
		
		
		InitiateCar();
		
		
		msg.gameObject.SetActive(false);
		
	
	}
	/// <summary>
	/// Only ids 1 to 6 map to a prefab; any other value spawns nothing, but setTarget is still
	/// scheduled.
	/// </summary>
	void InitiateCar()
	{
		if(UserPrefs.currentVehicle==1)
		{
			Instantiate(Resources.Load("Vehicles/QuadBike01"),point.position, point.rotation);
		}
		else if(UserPrefs.currentVehicle==2)
		{
			Instantiate(Resources.Load("Vehicles/QuadBike02"),point.position, point.rotation);
		}
		else if(UserPrefs.currentVehicle==3)
		{
			Instantiate(Resources.Load("Vehicles/QuadBike03"),point.position, point.rotation);	
			
		}
		else if(UserPrefs.currentVehicle==4)
		{
			Instantiate(Resources.Load("Vehicles/SportsCar4"),point.position, point.rotation);
		}
		else if(UserPrefs.currentVehicle==5)
		{
			Instantiate(Resources.Load("Vehicles/SportsCar5"),point.position, point.rotation);
		}
		else if(UserPrefs.currentVehicle==6)
		{
			Instantiate(Resources.Load("Vehicles/SportsCar6"),point.position, point.rotation);
		}
		
		
		Invoke("setTarget",.5f);
		
	}
	 void setTarget()
	{
		
		SmoothFollow.target=GameObject.Find("EmptyBody").transform;
		FindObjectOfType<SmoothFollow>().reset=true;
		UserPrefs.isTutorialBlast=false;
		UserPrefs.isRespawn=false;
		setVehicleWheels();
		setVehicleColor();
		RefillNitro();


	}
	void RefillNitro()
	{
		GameObject btnNitro=GameObject.Find("btnNitro");
		btnNitro.gameObject.collider.enabled=true;
		btnNitro.GetComponent<SteerNew>().boostSprite.transform.localScale=new Vector3(33f,82f,1);


		
	}
	 void setVehicleWheels()
	{
		
		// Stored ids are 1-based: currentVehicle 2 with currentWheel 3 reads vehicleArray[1] and
		// Wheels[2].
		int currentWheel = VehicleManager.vehicleArray[UserPrefs.currentVehicle - 1].currentWheel - 1;
		
		// Every renderer under the Wheels-tagged object gets the same texture.
		Renderer[] renderers = GameObject.FindGameObjectWithTag("Wheels").GetComponentsInChildren<Renderer>();
		for (int i = 0; i < renderers.Length; i++)
		{
			renderers[i].material.mainTexture = vehicleManager.Wheels[currentWheel];
		}

	}
	void setVehicleColor()
	{
		int currentColor = VehicleManager.vehicleArray[UserPrefs.currentVehicle - 1].currentColor;
		GameObject truckBody=GameObject.Find("Truck Body");
		// Vehicle 3 tints material slot 1 and the others slot 0; currentColor 1 selects
		// ColorsArr[0].
		switch (UserPrefs.currentVehicle)
		{
		case 1:
			truckBody.renderer.materials[0].color = vehicleManager.ColorsArr[currentColor-1];
			break;
		case 2:
			truckBody.renderer.materials[0].color = vehicleManager.ColorsArr[currentColor-1];
			break;
		case 3:
			truckBody.renderer.materials[1].color = vehicleManager.ColorsArr[currentColor-1];
			break;
		case 4:
			truckBody.renderer.materials[0].color = vehicleManager.ColorsArr[currentColor-1];
			break;
		case 5:
			truckBody.renderer.materials[0].color = vehicleManager.ColorsArr[currentColor-1];
			break;
		case 6:
			truckBody.renderer.materials[0].color = vehicleManager.ColorsArr[currentColor-1];
			break;
		default:
			break;
		}
	}
	
}
