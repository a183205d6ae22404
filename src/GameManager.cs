using UnityEngine;

public class GameManager: MonoBehaviour {

	public static int ENEMIES_KILLED;
	public static int ENEMIES_TO_BE_KILLED =32;
	public static int CURRENT_LEVEL = 1;
	public static string abc;
	public static bool GAME_PAUSED;
	public static bool Mission_Complete;
	public static bool GAME_FINISH;
	private void Start()
	{
		// Static fields outlive scene reloads, so each scene start clears the counters and flags
		// here.
		ResetData();
	}


	/**
	 * 
	 * Reset the Data of the Game/Started after successful completion of a level and
	 * the ability to restart the game.
	 * Many variables are reinitialized as the game restarts.
	 */
	public static void ResetData()
	{
		// ENEMIES_TO_BE_KILLED keeps its current value through a reset.
		ENEMIES_KILLED = 0;
		CURRENT_LEVEL = 1;   //For level 1,the level gui starts from 1
		GAME_PAUSED = false;
		Mission_Complete = false;

	}
}
