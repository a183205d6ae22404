/*
 * Draws the pause button, pause dialog and mission-complete screen with immediate-mode GUI, driven
 * by static flags on GameManager. Update toggles the pause flag on Escape. OnGUI shows the pause
 * dialog while that flag is set, and the mission screen while the kill count equals the target.
 * Both screens hold timeScale at zero, and each of their buttons sets it back to one before
 * loading a scene or resuming.
 */
using UnityEngine;
using Holoville.HOTween;

public class gamesGui : MonoBehaviour {
	
	public Texture2D pauseDialog;
	public Texture2D MissionComplete;
	public GUIStyle pauseButton;
	public GUIStyle MenuButton;
	public GUIStyle RestartButton;
	public GUIStyle ResumeButton;
	public GameObject GamePlayControlls;
	/// <summary>
	/// Gates the ad call on the pause button and in the pause dialog, so those paths show it at
	/// most once per instance; the Escape path in Update calls the ad without checking it.
	/// </summary>
	bool Show=true;
	bool showQuit;
	/// <summary>
	/// Captured once in Start, and every rect is a fraction of these, so a screen resize after
	/// Start is not reflected.
	/// </summary>
	int w;
	int h;
	public static GameObject loading;
	
	void Start(){
		w=Screen.width;
		h=Screen.height;
		Show=true;
		GameManager.ResetData();
		
		if (PlayerPrefs.GetInt("SOUND",1) == 0){
	   		AudioListener.pause = true;
		}else{
	   		AudioListener.pause = false;
		}
	}
	
	void Update(){	
	  if( !GameManager.Mission_Complete){
		if(!GameManager.GAME_FINISH){
		if(Input.GetKeyDown(KeyCode.Escape)){
			// The first Escape only sets flags, and showPauseDialog then stops time; the second
			// restarts time itself.
			if(showQuit==false) {
				showQuit=true;
				GameManager.GAME_PAUSED=true;
				AdBuddizBinding.ShowAd();
			}else if(showQuit==true){
				showQuit=false;
				GameManager.GAME_PAUSED=false;	
				Time.timeScale=1;
			}
		}
		}}
	}
	void OnGUI() {
		
		// The pause button is drawn only while time runs at normal speed, so it vanishes whenever
		// either screen has frozen time.
		if(Time.timeScale==1){
		if (GUI.Button(new Rect(w*0.94f,h*0.00105f,w*0.05f,h*0.09f),"",pauseButton)){
			Time.timeScale=0f;
			GameManager.GAME_PAUSED=true;
			showQuit=true;
			if(Show==true){
				AdBuddizBinding.ShowAd();
                Show = false;}
		
		}}
		
		// Runs on every GUI pass, so while the counts stay equal the mission screen keeps
		// redrawing and keeps time at zero.
		if(GameManager.ENEMIES_TO_BE_KILLED==GameManager.ENEMIES_KILLED){
			showMissionComplete();
		}
		if(GameManager.GAME_PAUSED){
			showPauseDialog();
		}
	
	}
	
	
	void showMissionComplete(){
		
		
		Time.timeScale=0;
		GUI .DrawTexture (new Rect(0,0,w,h), MissionComplete);
		if (GUI.Button(new Rect(w*0.25f,h*0.4f,w*0.2f,h*0.2f),"",MenuButton)){
			Time.timeScale=1;
			GameManager.GAME_FINISH=false;
			Application.LoadLevel (0);
		}
		if (GUI.Button(new Rect(w*0.55f,h*0.4f,w*0.2f,h*0.2f),"",RestartButton)){
			Time.timeScale=1;
			GameManager.GAME_FINISH=false;
			Application.LoadLevel (Application.loadedLevelName);
			GamePlayControlls.SetActive(true);
			
		}
	}
	
	void showPauseDialog(){
	
		// Freezing here on every pass also covers a pause started from Escape, which doesn't stop
		// time itself.
		Time.timeScale=0;
		if(Show==true){
				AdBuddizBinding.ShowAd();
                Show = false;}
		if(showQuit==true){
			GUI .DrawTexture (new Rect(0,0,w,h), pauseDialog);
			// Height uses w like the width does, so these three buttons are square in pixels.
			if (GUI.Button(new Rect(w*0.2f,h*0.4f,w*0.2f,w*0.2f),"",MenuButton)){
				Time.timeScale=1;
				GameManager.GAME_PAUSED=false;
				Application.LoadLevel (0);
			}
			if (GUI.Button(new Rect(w*0.4f,h*0.4f,w*0.2f,w*0.2f),"",RestartButton)){
				Time.timeScale=1;
				GameManager.GAME_PAUSED=false;
				Application.LoadLevel (Application.loadedLevel);
				GamePlayControlls.SetActive(true);			
			}
			if (GUI.Button(new Rect(w*0.6f,h*0.4f,w*0.2f,w*0.2f),"",ResumeButton)){
				GameManager.GAME_PAUSED=false;
				Time.timeScale=1;
				showQuit=false;
				GamePlayControlls.SetActive(true);
			}
		}
	}		
}
