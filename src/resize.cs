/*
 * Computes the factors that callers divide Screen.width by to size GUI textures.
 * buttoncalculations must run first, and its statics hold only the latest button's values.
 */
using UnityEngine;

public class resize : MonoBehaviour {

	public static float finalVariationResolution;
	public static float initialVariationResolution;
	public static float pageres = 1280f;
    public static float xResizeVal;
    public static float yResizeVal;
	public static float minscreen = 480f;

	public static void getBtnRect(float buttonwidth,float buttonheight)
	{
		initialVariationResolution=buttonwidth/buttonheight;
	
    }

	public static void resizeBtnWidth(float buttonwidth,float pageres,float minscreen)
	{
		xResizeVal = buttonwidth * minscreen / pageres;
    }

	public static  void resizeBtnHeight(float minscreen,float xdashval)
	{
		yResizeVal = minscreen / xResizeVal;
    }

	public static  void adjustYFitResol()
	{
		finalVariationResolution=initialVariationResolution*yResizeVal;
	}

	
	/// <summary>
	/// For a 200x100 inset: the ratio is 2, xResizeVal is 75, yResizeVal is 6.4 and the final value
	/// is 12.8. Screen.width 1280 then gives 200x100, so the net effect is scaling by
	/// Screen.width/1280, and minscreen cancels out.
	/// </summary>
	public static void buttoncalculations(float buttonwidth,float buttonheight)
	{
		
			getBtnRect(buttonwidth, buttonheight);

        resizeBtnWidth(buttonwidth, pageres, minscreen);

		resizeBtnHeight(minscreen, xResizeVal);

		adjustYFitResol();
	}
}
