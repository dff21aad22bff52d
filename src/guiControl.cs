/*
 * Static helpers that build a button scale factor in steps. Each step passes its result to the
 * next through a static field, so buttoncalculations must call them in this order.
 */
using UnityEngine;

public class guiControl : MonoBehaviour {
	public static float zval;
	public static float xval;
	public static float xdashval;
	public static float ydashval;
	
	public static	float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;


	public static void xfun(float buttonwidth,float buttonheight)
	{
		xval=buttonwidth/buttonheight;
	}
	public static void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval=buttonwidth*minscreen/pageres;

	}
	public static void ydashfun(float minscreen,float xdashval)
	{
		ydashval=(minscreen/xdashval);
	}
	public static void zfun()
	{
		zval=xval*ydashval;
	}

	/// <summary>
	/// Worked example: width 200, height 100, pageres 800 and minscreen 400 give xval 2, xdashval
	/// 100, ydashval 4 and zval 8, which equals pageres divided by height. The math is float
	/// division, so a zero height, width or minscreen yields Infinity or NaN instead of throwing an
	/// exception.
	/// </summary>
	public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();

	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
