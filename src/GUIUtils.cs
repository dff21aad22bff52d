/*
 * Rescales a GUITexture's pixel inset by Screen.width over a 1280 reference width and keeps its
 * aspect. The helpers pass values through static fields, so their call order in FindAndFit
 * matters.
 */
using UnityEngine;

public class GUIUtils : MonoBehaviour {

	static float zval;
	static float xval;
	static float xdashval;
	static float ydashval;
	public static float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;
	
	static void xfun(float buttonwidth, float buttonheight)
	{
		xval=buttonwidth/buttonheight;
	}
	
	static void xdashfun(float buttonwidth, float pageres , float minscreen)
	{
		xdashval=(buttonwidth*minscreen)/pageres;
	}
	
	
	static void ydashfun(float minscreen, float xdashval)
	{
		ydashval=(minscreen/xdashval);
	}
	
	static void zfun()
	{
		zval=(xval*ydashval);
	}
	
	
	public static GUITexture FindAndFit(string buttonName)
	{
		float width=1280f;
		float height=480f;
		GUITexture button=GameObject.Find(buttonName).guiTexture;
		
		float insetWidth=button.gameObject.guiTexture.pixelInset.width;
		float insetHeight=button.gameObject.guiTexture.pixelInset.height;
		xfun(insetWidth,insetHeight);
		xdashfun(insetWidth,width,height);
		ydashfun(height,xdashval);
		zfun();
		// The steps reduce to width w*Screen.width/1280 and height h*Screen.width/1280, so a
		// 128x64 inset on a 640 wide screen becomes 64x32, with the offset reset to 0,0.
		button.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		return button;
	}
}
