// Small replacement for iTween: moves at once.
using System.Collections;
using UnityEngine;

public class iTween
{
	public static Hashtable Hash (params object[] args)
	{
		var h = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	/// <summary>
	/// Sets only the x position, ignoring y, time and the other keys iTween uses.
	/// </summary>
	public static void MoveTo (GameObject target, Hashtable args) => target.transform.position.x = System.Convert.ToSingle (args["x"]);
}
