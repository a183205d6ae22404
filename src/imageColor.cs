/*
 * Starts the ad SDKs and runs a looping fill animation. After one second the objects are shown and
 * the fill grows by 0.6 per second, wrapping to zero at 0.98, so one cycle lasts about 1.6
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class imageColor : MonoBehaviour {
		
		public Image ima;
		public GameObject image;
		public float timeme=0;
		public GameObject images;
		
		void Awake(){
			this.timeme=0;
			// Time is forced to run because the timer below advances by deltaTime, which stays
			// zero while timeScale is zero.
			Time.timeScale=1;
		}
		
		void Start(){
			Time.timeScale=1;
			HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
			HZInterstitialAd.fetch("default");
			AdBuddizBinding.SetAndroidPublisherKey ("YOUR_ADBUDDIZ_PUBLISHER_KEY");
			AdBuddizBinding.CacheAds ();
			AppLovin.InitializeSdk();
                         AppLovin.PreloadInterstitial();
                         AppLovin.HasPreloadedInterstitial();
			
			this.timeme=0;
			this.image.SetActive(false);
			this.images.SetActive(false);
			this.ima.fillAmount=0;
		}
		
		void Update(){
			this.timeme+=Time.deltaTime;
			if(this.timeme>=1){
				this.image.SetActive(true);
				this.images.SetActive(true);
				this.ima.fillAmount+=0.60f*Time.deltaTime;
			}
			
			if(this.ima.fillAmount>=0.98f){
				this.ima.fillAmount=0;
			}
		}
}
