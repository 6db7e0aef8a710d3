/*
 * Drives the title scene's menu by enabling one canvas at a time: start, truck, level, quit or
 * loading. Start applies the "SoundOnOff" preference to the on/off icons and the audio listener.
 * It then opens the level canvas directly when PauseSetting.levelbool is set, or shows the start
 * canvas otherwise. Handlers move between canvases, start to truck through play and truck to level
 * through Select, and back again, each swapping the banner size and position while "ADSUNLOCK" is
 * 0. Game loads "DemoScene" and shows an interstitial ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayScreen : MonoBehaviour {
	public Canvas StartCanvas;
	public Canvas LevelCanvas;
	public Canvas QuitCanvas;
	public Canvas LoadingCanvas;
	public Canvas TruckCanvas;
	
	static int SoundOnOff;
	public AudioSource button;
	public GameObject soundon;
	public GameObject soundoff;
	static int winning;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;

		SoundOnOff = 0;
		
		// Writing back the read value saves 0, meaning sound on, when the key was missing, so
		// later reads find it stored.
		PlayerPrefs.SetInt("SoundOnOff",PlayerPrefs.GetInt("SoundOnOff"));
		
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			soundon.SetActive(true);
			soundoff.SetActive(false);
			AudioListener.pause = false;			
			
		}else if(PlayerPrefs.GetInt("SoundOnOff") == 1)
		{     
			soundon.SetActive(false);
			soundoff.SetActive(true);
			AudioListener.pause = true;
			
		}
		
		// In this branch the other canvases keep their scene state; the flag is cleared so the
		// next plain load of this scene shows the start canvas.
		if(PauseSetting.levelbool == true){
			
			LevelCanvas.enabled = true;	
			PauseSetting.levelbool = false;
			
		}else{
			// Loading is enabled and then replaced by ShowStartCanvas in the same frame, so the
			// start canvas is what appears.
			LoadingCanvas.enabled = true;
			StartCanvas.enabled = false;
			LevelCanvas.enabled = false;
			QuitCanvas.enabled = false;
			TruckCanvas.enabled = false;
			
			ShowStartCanvas();
		}

		
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle,admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
		}
		
		
		
		
		

		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Escape hides every menu canvas and shows only the quit prompt; GetKey is true on each
		// frame the key is held, so this repeats while it is down.
		if(Input.GetKey("escape"))
		{
			
			
			
			LoadingCanvas.enabled = false;
			StartCanvas.enabled = false;
			LevelCanvas.enabled = false;
			TruckCanvas.enabled = false;
			
			QuitCanvas.enabled = true;		
			
			
			if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
			{
				admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
			}
		}
	}
	
	
	private void ShowStartCanvas(){
		LoadingCanvas.enabled = false;
		StartCanvas.enabled = true;
	}
	
	
	public void YesBtn()
	{
		
		
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}
		Application.Quit();
		
	}
	
	public void NoBtn()
	{
	
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}
		LoadingCanvas.enabled = false;
		LevelCanvas.enabled = false;
		QuitCanvas.enabled = false;
		TruckCanvas.enabled = false;
		StartCanvas.enabled = true;
		
		
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle,admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
		}
		
	}
	
	public void play()
	{
		
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}
		StartCanvas.enabled = false;
		TruckCanvas.enabled = true;
		
		
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
	}
	
	
	
	
	public void Rate()
	{
		
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cycle.racing.mania.free.apps");
		
		
	}
	public void MoreGames()
	{
		
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ZenlaLio");
		
		
	}
	
	/// <summary>
	/// Toggles the preference between 0 and 1 and mirrors the new state on the icons and the
	/// listener; the click plays only when sound is turned back on.
	/// </summary>
	public void soud()
	{
		
		
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			soundon.SetActive(false);
			soundoff.SetActive(true);
			AudioListener.pause = true;
			
			
			
			
			PlayerPrefs.SetInt("SoundOnOff",1);
			
		}else if(PlayerPrefs.GetInt("SoundOnOff") == 1)
			
		{
			button.Play();
			soundon.SetActive(true);
			soundoff.SetActive(false);
			AudioListener.pause = false;
			
			PlayerPrefs.SetInt("SoundOnOff",0);
		}
	}
	
	public void TruckbackBtn(){
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}
		StartCanvas.enabled = true;
		TruckCanvas.enabled = false;
		
		
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle,admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
		}
	}
	
	public void LevelbackBtn(){
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}
		LevelCanvas.enabled = false;
		TruckCanvas.enabled = true;
		
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
	}
	public void Select()
	{
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}
		LevelCanvas.enabled = true;
		TruckCanvas.enabled = false;
		
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle,admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
		}
	}
	
	public void Game()
	{
		
		// LoadScene finishes at the end of the frame, so the lines after it still run here,
		// showing the loading canvas and the ads.
		SceneManager.LoadScene("DemoScene");
		LoadingCanvas.enabled = true;
		
		
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			
			// If no AdMob interstitial is ready, a StartApp ad is shown and AdMob is asked to load
			// one for the next call.
			if(admob.Admob.Instance().isInterstitialReady())
			{
				
				admob.Admob.Instance().showInterstitial();
				admob.Admob.Instance().loadInterstitial();
				
			}else{
				StartApp.StartAppWrapper.loadAd();
				StartApp.StartAppWrapper.showAd();
				
				admob.Admob.Instance().loadInterstitial();	
			}
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle,admob.AdPosition.TOP_CENTER, 0, "defaultBanner");

			
		}
		
		
		
		
		
		
	}
}
