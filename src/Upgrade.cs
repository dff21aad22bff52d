/*
 * Lays out an upgrade screen and answers clicks on its buy button. Start looks up each GUI texture
 * by name, then slides the title and buttons into place with staggered iTween delays and fades in
 * the shadow. Update passes each new left click to loadonclick, which uses the textures Start
 * found.
 */
using System;
using UnityEngine;


public class Upgrade : MonoBehaviour
{
	private GUITexture playBtn;
	
	private GUITexture  MenuBg;
	private GUITexture dummyBg;
	private GUITexture  Buybtn;
	private GUITexture playBtn1;
	private GUITexture  Gun;
	private GUITexture  Title;
	private GUITexture  shadow;
	public GameObject coineffect;
	
	//resting positions
	private Vector3 BuybtnPos 		= new Vector3(0.385f, 0.07f, 2);
	private Vector3 playBtnPos 		= new Vector3(0.815f, 0.09f, 2);
	private Vector3 playBtn1Pos 	= new Vector3(0.03f, 0.1f, 2);
	private Vector3 TitlePos 		= new Vector3(0.38f, 0.85f, 2);
	private Vector3 shadowPos 		= new Vector3(0.3f, 0.28f, 2);
	
	
	private void Start()
	{
		this.dummyBg = GUIUtils.FindAndFit("dummyBg");
		this.MenuBg = GUIUtils.FindAndFit("MenuBg");
		this.playBtn = GUIUtils.FindAndFit("playBtn");
		this.playBtn1 = GUIUtils.FindAndFit("playBtn1");
		this.Buybtn = GUIUtils.FindAndFit("Buybtn");
		this.Gun = GUIUtils.FindAndFit("Gun");
		this.Title = GUIUtils.FindAndFit("Title");
		this.shadow = GUIUtils.FindAndFit("shadow");

		
		iTween.MoveTo(Title.gameObject, iTween.Hash(
			    "x", TitlePos.x,
			    "y", TitlePos.y,
			    "z", TitlePos.z,
			    "time", 1,
			    "delay", 0,
			    "easetype", "easeOutElastic"));
		
		
		
		// Only x is given, so the button keeps its current y and z.
		iTween.MoveTo(playBtn.gameObject, iTween.Hash(
			    "x", playBtnPos.x,
			    "time", 0.5,
			    "delay", 0.5,
			    "easetype", "easeInQuad"));
		
		
					     
		iTween.MoveTo(Buybtn.gameObject, iTween.Hash(
							 "x", BuybtnPos.x,
						 	 "y", BuybtnPos.y,
						 	 "z", BuybtnPos.z,
							 "time", 1,
							 "delay", 1,
						     "easetype", "easeInQuad"));


		iTween.MoveTo(playBtn1.gameObject, iTween.Hash(
			    "x", playBtn1Pos.x,
			    "time", 0.5,
			    "delay", 0.5,
			    "easetype", "easeInQuad"));
		
		// Starts at 1.5 seconds, after the buy button's slide has begun.
		iTween.FadeTo(shadow.gameObject, iTween.Hash(
			    "alpha", 1,
			    "time", 1,
			    "delay", 1.5,
			    "easetype", "easeInQuad"));
	}
	
	private void Update()
	{
		// True only on the frame the press starts, so holding the button does not repeat the
		// effect.
		if (Input.GetMouseButtonDown(0))
		{	
			this.loadonclick(Input.mousePosition);
		}
	}
	
	
	private void loadonclick(Vector2 position)
	{
		if (this.Buybtn.GetScreenRect().Contains(position))
		{
			GameObject go = Instantiate(coineffect, this.Gun.transform.position, this.Gun.transform.rotation) as GameObject;
			// Each click spawns its own copy, removed after half a second.
			Destroy(go, 0.5f);
		}
	}
}
