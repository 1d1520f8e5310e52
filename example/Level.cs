/*
 * Builds a scene of named empty objects wired to the game's scripts, then drives it with trigger
 * hits and fixed time steps. Build must run first, because Main, Touch and the tests look objects
 * up by name and GameObject.Find sees only active ones. Play advances the engine in 0.1 s steps so
 * that delayed prompts, countdowns and respawns fire. Main walks the five tutorial triggers,
 * drowns the vehicle, presses retry, and then drowns the new vehicle.
 */
using UnityEngine;
// The start: builds the level's scene (blank placeholders for art) and plays it.
public class Level
{
	static Transform point;
	public static void Main()
	{
		Build();
		for (int i = 1; i <= 5; i++)
		{
			Touch("col" + i);
			// Find sees only active objects, so this line needs the trigger to have shown
			// Instruction i.
			GameObject.Find("Instruction" + i).SetActive(false);
			// In the tests, triggers 1 to 4 set timeScale to 0. Without this reset, Play would not
			// advance time.
			Time.timeScale = 1;
		}
		Touch("Water");
		// This is 20 steps, past the point where the tests expect the prompt: still hidden at 0.9
		// s, shown by 1.5 s.
		Play(2);
		// OnClick goes to every script on the retry button.
		GameObject.Find("btnTryAgain").SendMessage("OnClick");
		Play(1);
		Transform camera = SmoothFollow.target;
		// The target is the respawned vehicle's EmptyBody, so root.name is the vehicle's name.
		Debug.Log("Respawned " + camera.root.name + " at " + camera.position + ", camera on " + camera.name);
		Touch("Water");
		// This is long enough for the four-second countdown in the tests to run out and fail the
		// level.
		Play(7);
	}
	public static void Build()
	{
		// Clears objects, timers and time, so each Build starts from an empty scene.
		Engine.Reset();
		// Static settings survive Reset, so the ones the tests change are set back here.
		UserPrefs.currentVehicle = 1;
		UserPrefs.isSound = true;
		// The respawn point is made before any Vehicle call, because each vehicle copies point
		// into its controller.
		point = Make("RespawnPoint").transform;
		Make("Main Camera").AddComponent<SmoothFollow>();
		VehicleManager manager = Make("VehicleManager", null, "VehicleManager").AddComponent<VehicleManager>();
		// With two entries each, a wheel or colour choice of 2 ends up at index 1 in the tests.
		manager.Wheels = new[] { new Texture(), new Texture() };
		manager.ColorsArr = new[] { new Color(), new Color(0, 0, 1) };
		Make("SoundManager").AddComponent<SoundManager>().gameObject.AddComponent<AudioSource>();
		// The prompt starts hidden, so Find cannot see its button or Counter until it is shown.
		GameObject prompt = Make("TryAgainPanel");
		prompt.SetActive(false);
		Make("CarRespawn").AddComponent<CarRespawn>().msg = prompt;
		Make("btnTryAgain", prompt).AddComponent<TryAgain>().msg = prompt;
		GameObject counter = Make("Counter", prompt);
		counter.AddComponent<Animation>();
		counter.AddComponent<MoveHurdle>();
		TryAgainCounter countdown = counter.AddComponent<TryAgainCounter>();
		countdown.label = counter.AddComponent<UILabel>();
		countdown.Panel = prompt;
		for (int i = 1; i <= 5; i++)
		{
			GameObject trigger = Make("col" + i);
			trigger.AddComponent<Collider>();
			(trigger.AddComponent<TutorialColliders>().msg = Make("Instruction" + i)).SetActive(false);
		}
		(GameObject.Find("col1").GetComponent<TutorialColliders>().HurdleCollider = Make("Hurdle")).SetActive(false);
		GameObject water = Make("Water");
		// The water sits at y = -5.
		water.transform.position = new(0, -5, 0);
		water.AddComponent<Collider>();
		WaterEff effect = water.AddComponent<WaterEff>();
		effect.sound = new AudioClip { name = "Splash" };
		// Each instantiation of this prefab runs the builder and makes a new Splash.
		effect.splash = Resources.Add("Splash", () => Make("Splash"));
		GameObject nitro = Make("btnNitro");
		// The nitro button starts disabled; the tests expect it enabled after a respawn.
		nitro.AddComponent<Collider>().enabled = false;
		nitro.AddComponent<SteerNew>().boostSprite = Make("Boost", nitro);
		foreach (string name in new[] { "QuadBike01", "QuadBike02", "QuadBike03", "SportsCar4", "SportsCar5", "SportsCar6" })
			Resources.Add("Vehicles/" + name, () => Vehicle(name));
		// The starting vehicle is built straight into the scene, not through Resources.
		Vehicle("QuadBike01");
		// This must come after Vehicle, since Find needs EmptyBody to exist.
		SmoothFollow.target = GameObject.Find("EmptyBody").transform;
		SmoothFollow.defaultView = false;
	}
	static GameObject Vehicle(string name)
	{
		GameObject vehicle = Make(name, null, "Player2");
		vehicle.AddComponent<Rigidbody>();
		WheelControllerGeneric controller = vehicle.AddComponent<WheelControllerGeneric>();
		controller.respawnPoint = point;
		controller.CarAudio = Make("CarAudio", vehicle);
		GameObject body = Make("Truck Body", vehicle);
		body.AddComponent<Collider>();
		// There are two materials because the tests read the body colour from materials[1].
		body.AddComponent<Renderer>().materials = new[] { new Material(), new Material() };
		Make("EmptyBody", body);
		Make("Biker", vehicle, "Biker");
		GameObject wheel = Make("Wheel", Make("Wheels", vehicle, "Wheels"));
		wheel.AddComponent<Renderer>();
		vehicle.AddComponent<CarBlast>().parts = new[] { wheel, body };
		return vehicle;
	}
	static GameObject Make(string name, GameObject parent = null, string tag = null)
	{
		GameObject made = new GameObject(name) { tag = tag };
		// A null parent leaves the object at the root.
		made.transform.parent = parent?.transform;
		return made;
	}
	public static void Touch(string trigger)
	{
		GameObject target = GameObject.Find(trigger);
		// The trigger must be active and have a Collider, otherwise this line throws.
		if (target.collider.enabled)
			target.SendMessage("OnTriggerEnter", GameObject.Find("Truck Body").collider);
	}
	public static void Play(float seconds)
	{
		// Each step is 0.1 s and a fractional count rounds up: Play(0.25) runs i = 0, 1, 2, which
		// is three steps.
		for (int i = 0; i < seconds * 10; i++)
			Engine.Step(.1f);
	}
}
