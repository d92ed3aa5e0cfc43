/*
 * Runs the loading screen. It stretches the background and every child texture of Loadinggroup to
 * the screen and slides the train object. It then polls the streaming progress of the static
 * levelname, and once that reaches 1 it waits and loads the scene named Level plus the static
 * levelnumber. Both statics must be set before this scene starts.
 */
using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour
{
	public Transform Loadinggroup;
	public static string levelname;
	public static int levelnumber;
	GUITexture bg;
	bool loadStarted;
	
	void Awake()
	{
	}

	void Start () 
	{
		GameObject.Find("Loadingbg").guiTexture.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		
		foreach(Transform item in Loadinggroup)
		{
			Guitexscale.buttoncalculations(item.guiTexture.pixelInset.width,item.guiTexture.pixelInset.height ,1280,720);
			// Both width and height divide Screen.width by ratios that Guitexscale derives from
			// the texture size against a 1280x720 reference.
			item.guiTexture.pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);			
		}	
			
			iTween.MoveTo(GameObject.Find("Loadingtrain"), iTween.Hash("x", 0.6,"time",15,"delay", 0.5, "easeType", "easeOutExpo"));
	}
	
	void Update()
	{
		float progress = Application.GetStreamProgressForLevel(""+levelname );
		if (progress == 1 && !loadStarted)
		{
			// Stops later frames from starting a second coroutine while progress stays at 1.
			loadStarted = true;
			StartCoroutine(waittoload(progress));
		}
	}
	
	IEnumerator waittoload(float sec)
	{
		// sec is the progress value, which is 1 here, so the wait is one second.
		yield return new WaitForSeconds(sec);
		Application.LoadLevel("Level"+levelnumber);
	}
}
