/*
 * Runs the in-game pause, the quit prompt and the scene exits. Sound follows the "SoundOnOff"
 * preference, where 0 means on and 1 off, and each handler plays its click only at 0. Pause and
 * escape slow time almost to zero and show a canvas; Resume, NoBtn and the exits set time back to
 * 1 and restore audio from the preference. NextLevel sets the static levelbool, which
 * PlayScreen.Start reads to open its level canvas directly.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Heyzap;

public class PauseSetting : MonoBehaviour {

	public Canvas pauseCanvas;
	public Canvas QuitCanvas;
	public AudioSource button;
	/// <summary>
	/// Static, so it survives scene loads; NextLevel sets it and PlayScreen.Start clears it after
	/// reading.
	/// </summary>
	public static bool levelbool = false;
	public GameObject EndingLoading;
	public AudioSource Bell;


	public void BellBTN () {
		Bell.Play();

		
	}
	void Awake () {

		// Unpaused first, so any value other than 1, a missing key included, leaves audio playing.
		AudioListener.pause = false;
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
			
		{     
			AudioListener.pause = false;
			
		}else if(PlayerPrefs.GetInt("SoundOnOff") == 1)
			
		{
			AudioListener.pause = true;
		}

	}
	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;

	
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKey("escape"))
		{
			
			// A tiny positive scale, not zero: game time nearly stops while the quit canvas shows.
			Time.timeScale = 0.0000001f;
			QuitCanvas.enabled = true;		
		}


	}

	public void pause()
	{
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}
		Time.timeScale = 0.0000001f;
		pauseCanvas.enabled = true;		
		AudioListener.pause = true;

		// Ad sources are tried in order and only the first ready one is shown; the last fallback
		// is loaded and shown at once.
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{		
			if (Advertisement.IsReady())
			{
				Advertisement.Show();
			}else if (HZInterstitialAd.IsAvailable())
			{

				HZInterstitialAd.fetch();
				HZInterstitialAd.show();
			}else if(admob.Admob.Instance().isInterstitialReady()){
				
				admob.Admob.Instance().showInterstitial();
				admob.Admob.Instance().loadInterstitial();
				
			}else{
				StartApp.StartAppWrapper.loadAd();
				StartApp.StartAppWrapper.showAd();
			}
		}
	}

	public void Restart()
	{
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}

		Time.timeScale = 1f;
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex );
		EndingLoading.SetActive (true);
	}
	public void Resume()
	{
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}
		// pause() muted the listener unconditionally, so Resume restores it from the preference
		// instead of simply unmuting.
		AudioListener.pause = PlayerPrefs.GetInt("SoundOnOff") == 1;
		Time.timeScale = 1f;
		pauseCanvas.enabled = false;
	}
	public void MainMenu()
	{
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}
		AudioListener.pause = PlayerPrefs.GetInt("SoundOnOff") == 1;
		Time.timeScale = 1f;
		PlayerPrefs.SetInt("DestroyBackground",1);
		SceneManager.LoadScene("Loading");
		EndingLoading.SetActive (true);
	}
	public void YesBtn()
	{
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}

		AudioListener.pause = PlayerPrefs.GetInt("SoundOnOff") == 1;
		Time.timeScale = 1f;
		PlayerPrefs.SetInt("DestroyBackground",1);
		SceneManager.LoadScene("Loading");
	}
	public void NoBtn()
	{
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}
		AudioListener.pause = PlayerPrefs.GetInt("SoundOnOff") == 1;
		Time.timeScale = 1f;
		QuitCanvas.enabled = false;
	}
	public void NextLevel()
	{
		SceneManager.LoadScene("PlayScreen");
		EndingLoading.SetActive (true);
		levelbool = true;

	}
	public void Rate()
	{
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		
		{
			button.Play();
			
		}
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cycle.racing.mania.free.apps");
	}
}
