/// <summary>
/// Static player settings. Build resets only currentVehicle and isSound, so the rest keep their
/// values between builds.
/// </summary>
public class UserPrefs
{
	public static int currentVehicle = 1, currentEpisode = 1, currentLevel = 1;
	public static bool isSound = true, isTutorialBlast, isRespawn;
}
