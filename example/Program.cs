/*
 * Runs the game scripts from command-line arguments: Boot, Menu and Loading each create objects,
 * whose Awake runs inside AddComponent, then play one frame so Start and Update run.
 */
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		// At least two arguments are needed, and the click is used only when both coordinates,
		// args[2] and args[3], are given.
		Boot (args[0]);
		GameConfigs.mee.showOurAd ();
		GameConfigs.mee.ShowAd ();
		GameConfigs.mee.ShowUnityAd ();
		Menu (args.Length > 3 ? new Vector3 (float.Parse (args[2]), float.Parse (args[3]), 0) : null);
		Loading (int.Parse (args[1]));
	}

	static GameObject Make (string name, float width = 0, float height = 0) => new GameObject (name) { guiTexture = new GUITexture { pixelInset = new Rect (0, 0, width, height) } };

	public static void Boot (string menuAdXml)
	{
		var boot = Make ("GameConfigs");
		boot.AddComponent<ImageLoader> ();
		boot.AddComponent<UnityAdsExample> ();
		// xmlPaths3 is set after AddComponent has already run Awake, but before PlayFrame runs
		// Start.
		boot.AddComponent<GameConfigs> ().xmlPaths3 = menuAdXml;
		GameObject.PlayFrame ();
	}

	public static void Menu (Vector3? click)
	{
		Make ("moregames", 200, 100).AddComponent<moregamesBtn> ();
		Input.pressed = click != null;
		Input.mousePosition = click ?? default;
		GameObject.PlayFrame ();
		Input.pressed = false;
	}

	public static GameObject Loading (int level)
	{
		Make ("Loadingbg");
		var group = new GameObject ("Loadinggroup").transform;
		var train = Make ("Loadingtrain", 640, 360);
		group.children.Add (train.transform);
		loading.levelname = "Level" + level;
		loading.levelnumber = level;
		new GameObject ("Loading").AddComponent<loading> ().Loadinggroup = group;
		GameObject.PlayFrame ();
		return train;
	}
}
