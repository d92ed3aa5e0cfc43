/*
 * Downloads a menu-ad image in a coroutine; on success it shows the image on this object's
 * GUITexture and records the game name, and mee holds the instance that woke last.
 */
using System.Collections;
using UnityEngine;

public class ImageLoader : MonoBehaviour
{
	public static ImageLoader mee;
	public bool isPortraitGame;

	void Awake ()
	{
		mee = this;
	}

	public void loadImageForMenuAd (string gameName, string imgPath)
	{
		StartCoroutine (loadImage (gameName, imgPath));
	}

	IEnumerator loadImage (string gameName, string imgPath)
	{
		WWW www = new WWW (imgPath);
		yield return www;

		if (www.error == null) {
			guiTexture.texture = www.texture;
			PlayerPrefs.SetString ("newgamename", gameName);
		} else {
			Debug.Log ("Menu ad image ERROR: " + www.error);
		}
	}
}
