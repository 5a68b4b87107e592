/*
 * Holds game-wide state, reached through Singleton<GameManager>.Instance: the selected character
 * and item names, shared flags such as isPluckerApplying, and the item catalogs that DataProvider
 * builds in Awake. It also pauses play through Time.timeScale and schedules a reminder
 * notification on Start. The ads switch is stored in PlayerPrefs, and the analytics and ads
 * components are turned on and off together.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Assets.SimpleAndroidNotifications;

public class GameManager : Singleton<GameManager>
{

	public  Player	player;

	public bool character0check = false;
	public bool character1check = false;
	public bool character2check = false;
	public bool character3check = false;
	public int CharacterNumber;

	public string hairName;
	public string glassesName;
	public string addOnName;

	public bool onUnlockCharacterClicked;
	public bool isSoundPaused;
	public int selectedCharacterIndex;

	public bool isPluckerApplying;

	public string lipstickName;
	public string EyeShadeName;
	public string blushOnName;
	public string lensesName;
	public string hairName2;

	public bool isPaused = false;

	public Dictionary<string,BaseItem> hairsDictionary;
	public Dictionary<string,BaseItem> hairsDictionary2;
	public Dictionary<string,BaseItem> addOnDictionary;
	public Dictionary<string,BaseItem> glassesDictionary;
	public Dictionary<string,BaseItem> characterDictionary;

	public Dictionary<string,BaseItem> lipStickDictionary;
	public Dictionary<string,BaseItem> eyeShadesDictionary;
	public Dictionary<string,BaseItem> blushOnDictionary;
	public Dictionary<string,BaseItem> lensesDictionary;
	public Dictionary<string,BaseItem> makeUpCharacterDictionary;
		public Dictionary<string,BaseItem> hairCharacterDictionary;

	public void PauseGame()
	{
		isPaused = true;
		// A time scale of 0 halts scaled time, so Invoke delays and motion driven by
		// Time.deltaTime stop until UnPauseGame sets it back to 1.
		Time.timeScale = 0;
		
	}
	
	public void UnPauseGame()
	{
		isPaused = false;
		Time.timeScale = 1;
		
	}


	void Awake()
	{
		// A second tagged copy, arriving with a reloaded scene, destroys itself so the first copy
		// kept by DontDestroyOnLoad stays; Destroy takes effect later, so the rest of Awake still
		// runs.
		if (GameObject.FindGameObjectsWithTag("GameManager").Length > 1)
		{
			Destroy(gameObject);
		}
		else
		{
			DontDestroyOnLoad(gameObject); 
		}
		Singleton<GameManager>.Instance.isSoundPaused = false;
		// The catalogs are rebuilt from DataProvider on every Awake, replacing whatever
		// dictionaries were held before.
		hairsDictionary = DataProvider.GetHairsDictionary();
		hairsDictionary2 = DataProvider.GetHairsDictionary2();
		lipStickDictionary = DataProvider.GetLipsStickDictionary ();
		eyeShadesDictionary = DataProvider.GetEyeShadesDictionary ();
		blushOnDictionary = DataProvider.GetBlushOnDictionary ();
		lensesDictionary = DataProvider.GetLensesDictionary ();
		addOnDictionary = DataProvider.GetAddOnDictionary ();
		glassesDictionary = DataProvider.GetGlassesDictionary();
		characterDictionary = DataProvider.GetCharacterDictionaryHair();
		makeUpCharacterDictionary = DataProvider.GetCharacterDictionaryMakeUp ();
	}

	void Start(){

		ScheduleLocalNotification ();

		}

    public void OnDestroy()
    {
        // Sets applicationIsQuitting only when no object tagged GameManager remains.
        if (GameObject.FindGameObjectsWithTag("GameManager").Length < 1)
        {
            applicationIsQuitting = true;
        }
    }
	
	void ScheduleLocalNotification()
	{
		
		string[] messages = new string[]{
			
			"Play Superstar Hair & Makeup Salon to show your creativity",
			"New categories waiting just for you, play Superstar Hair & Makeup Salon now!",
			"Select from range of colors. Play Superstar Hair & Makeup Salon now!",
			
			
		};
		
			
		// Scheduled again on each Start, to fire eight hours later with a message picked at
		// random; Random.Range with int bounds excludes the maximum, so the index runs from 0 to
		// 2.
		NotificationManager.SendWithAppIcon(new TimeSpan(8,0,0),
		                                    "Superstar Hair & Makeup Salon",
		                                    messages[UnityEngine.Random.Range(0,messages.Length)],
		                                    new Color (0, 0.6f, 1),
		                                    NotificationIcon.Bell);
		
	
		
		
	}
	
	public const string ADS_ENABLED= "ADS_ENABLED";
	public bool Ads_Enabled
	{
		get
		{
			// Stored as 1 or 0 under the ADS_ENABLED key; a missing key reads as false.
			return ( PlayerPrefs.GetInt(ADS_ENABLED, 0) == 0 ? false : true);
		}
		set
		{
			PlayerPrefs.SetInt(ADS_ENABLED, value ? 1 : 0);
		}
	}
	
	public GameObject _adsManager;
	public GameObject _analytics;
	
	public void OnAnalyticsComponentDisable()
	{
		// Both analytics components and the ads manager switch together, and each must be present
		// on its object for GetComponent to find it here.
		_analytics.GetComponent<GoogleAnalyticsV4>().enabled = false;
		_analytics.GetComponent<GoogleAnalytics>().enabled = false;
		_adsManager.GetComponent<AdvertisementManager>().enabled = false;
	}
	
	public void OnAnalyticsComponentEnable()
	{
		_analytics.GetComponent<GoogleAnalyticsV4>().enabled = true;
		_analytics.GetComponent<GoogleAnalytics>().enabled = true;
		_adsManager.GetComponent<AdvertisementManager>().enabled = true;
	}
}
