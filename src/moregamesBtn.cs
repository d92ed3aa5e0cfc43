/*
 * On a left click that hits this object's GUI texture, appends the stored newgamename to the
 * underscore-joined oldgames preference. It then resets newgamename to a fixed marker and asks
 * GameConfigs.mee to show more games.
 */
using UnityEngine;

public class moregamesBtn : MonoBehaviour
{
	GameObject count;
	GUIText countext;
	GUITexture notification;
	
	void Start () {
	
	}
	
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			downFun();
		}
	}
	
	void downFun()
	{
		if (guiTexture.HitTest(Input.mousePosition))											//moregames button
		{				
			// After the first click, later clicks append the reset marker itself.
			PlayerPrefs.SetString("oldgames",PlayerPrefs.GetString("oldgames")+"_"+PlayerPrefs.GetString("newgamename"));
			PlayerPrefs.SetString("newgamename","newgms");
			GameConfigs.mee.ShowMoreGames();
			Debug.Log("More games");
			}
	}
}
