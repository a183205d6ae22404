/*
 * Initializes the ad service on wake, and adshow starts a coroutine that waits one frame at a time
 * until an ad is ready, then shows it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdShow : MonoBehaviour {

	private void Awake()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);		
	}
	
	// Use this for initialization
	void Start () 
	{
		
		}
	
	public void adshow()     
	{
		StartCoroutine(ShowAdWhenReady());
	}
	IEnumerator ShowAdWhenReady() 
	{
				while (!Advertisement.isReady()) yield return null;
				Advertisement.Show();        
	}
}
