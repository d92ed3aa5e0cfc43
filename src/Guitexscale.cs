/// <summary>
/// Stores layoutWidth divided by width and by height in two static fields.
/// </summary>
public class Guitexscale
{
	public static float ydashval, zval;

	public static void buttoncalculations (float width, float height, float layoutWidth, float layoutHeight)
	{
		ydashval = layoutWidth / width;
		zval = layoutWidth / height;
	}
}
