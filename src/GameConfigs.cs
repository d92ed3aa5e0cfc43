/*
 * Fetches a remote XML ad configuration at startup and stores the menu ad image path, click link
 * and a per-game value list. Start schedules an AdMob interstitial request and a load of the
 * Premenu scene, then downloads the XML and passes its text to xmlparseNSetData. showOurAd does
 * nothing until parsing has set MenuAdValue.
 */
using System.Collections;
using UnityEngine;
using System.Xml;
using Prime31;

public class GameConfigs : MonoBehaviour
{
	#region Static

	/// <summary>
	/// Set in Awake, so the instance that awoke last is the one reachable from other scripts.
	/// </summary>
	public static GameConfigs mee;

	#endregion
	#region Private Var
	
	bool needMenuAd;
	string menuAdImgPath = string.Empty;
	string[] MenuAdValue;
	
	/// <summary>
	/// Counts down the eligible calls that showOurAd skips between menu ad loads.
	/// </summary>
	int ourad;
	
	#endregion
	#region Public Var

	public static string menuAdClickLink = string.Empty;
	public static bool LoadedNextScene;
	
	public XmlDocument xmlDoc;

	public string xmlPaths3 = "http://menuads.example/MenuAds/SampleStudio/MenuAdForAll_Android.xml";

	public int gameXML_ID = 5;
	
	#endregion

	void Awake ()
	{
		mee = this;
		DontDestroyOnLoad (gameObject);
	}
	
	IEnumerator Start ()
	{
		Invoke ("RequestAdmob", 1f);
		Invoke ("LoadMenu", 2f);
		
		WWW www = new WWW (xmlPaths3);
        yield return www;

        if (www.error == null)
        {
			xmlparseNSetData (www.text);
		}
        else
        {
            Debug.Log ("Unity XMl S3 ERROR111: " + www.error);
		}
	}
	
	void xmlparseNSetData (string wwwtext)
	{
		Debug.Log ("need menu addddd"+needMenuAd);
		Debug.Log ("link.. "+wwwtext);
		xmlDoc = new XmlDocument ();
		xmlDoc.LoadXml (wwwtext);
		
		XmlNode xa = xmlDoc.SelectNodes ("gameconfigs/mpad")[0];
		// Any value other than the exact string true leaves needMenuAd false.
		if (xa.Attributes.GetNamedItem ("need").Value == "true") {
			if (ImageLoader.mee.isPortraitGame) {
				menuAdImgPath = xa.Attributes.GetNamedItem ("portrait").Value;
			} else {
				menuAdImgPath = xa.Attributes.GetNamedItem ("landscape").Value;
			}
			needMenuAd = true;
			menuAdClickLink = xa.Attributes.GetNamedItem ("linkto").Value;
			
			print ("menu link to "+menuAdClickLink);
		}
		print ("menu link to a ");
		// With gameXML_ID 5 this selects gameconfigs/g5, and an st value of a_b splits into a and
		// b.
		XmlNode xn = xmlDoc.SelectNodes ("gameconfigs/g" + gameXML_ID)[0];
		MenuAdValue = xn.Attributes.GetNamedItem ("st").Value.Split (new char[] { '_' });

		if (!needMenuAd) {
			Debug.Log ("Loading here");
			Invoke ("LoadMenu", 2f);
		}
	}

	public void showOurAd ()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable && PlayerPrefs.GetInt("NoAdsBuy") != 1 && MenuAdValue != null) {
			// Loads on calls 1, 4, 7 and so on; calls failing the outer check leave the counter
			// unchanged.
			if (ourad == 0) {
				ourad = 2;
				ImageLoader.mee.loadImageForMenuAd (MenuAdValue[0],menuAdImgPath);
			} else {
				ourad--;
			}
		}
	}

	public void ShowMoreGames ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}

	void LoadMenu ()
	{
		Application.LoadLevel ("Premenu");
	}

	void RequestAdmob ()
	{
		if (PlayerPrefs.GetInt ("NoAdsBuy") != 1)
        {
            AdMobAndroid.requestInterstital ("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
        }
	}

	public void ShowAd ()
	{
		if (PlayerPrefs.GetInt ("NoAdsBuy") != 1 && AdMobAndroid.isInterstitalReady ()) {
			AdMobAndroid.displayInterstital ();
			// Requests the next interstitial right after showing one, so ShowAd can find it ready
			// later.
			Invoke ("RequestAdmob", 0.2f);
		}
	}

	public void ShowUnityAd ()
	{
		UnityEngine.Advertisements.Advertisement.Show ();
	}
}
