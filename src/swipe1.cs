/*
 * Gear-shift control driven by dragging on the object's collider. OnMouseDown and OnMouseUp record
 * the start and end pointer positions, and Update compares them every frame. A horizontal move of
 * more than 80 pixels puts the knob left or right and sets the static park flag. A vertical move
 * puts it down or up and sets the static swipegear flag. Both positions keep their values after
 * release, so the last swipe is applied again every frame until the next press.
 */
using UnityEngine;

public class swipe1 : MonoBehaviour {
	public GUITexture gear;
	public GUITexture gearset;
	bool isclicked;
	Vector2 pos1;  
	Vector2 pos2;
	
	bool isdown=false;
	bool isright=false;
	bool isup=false;
	public static bool swipegear;
	public static bool park;



	// Use this for initialization
	void Start () {
		// Both sizes scale with the screen width, so the layout follows the resolution.
		gearset.pixelInset= new Rect (0,0,Screen.width/7, Screen.width/5.5f);
		gear.pixelInset=new Rect(gearset.pixelInset.x,-gearset.pixelInset.height/500,Screen.width/15, Screen.width/15);
		swipegear=true;
		park=false;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Sideways swipes are ignored while the knob is up. For example, a start x of 300 and an
		// end x of 200 gives 100, which is over 80, so it counts as a left swipe.
		if(pos1.x - pos2.x> 80&&!isup)
		{
			print("left swipe");
			
			
			gear.pixelInset=new Rect(-gearset.pixelInset.width/50,-gearset.pixelInset.height/500*2,Screen.width/15, Screen.width/15);
			isright=false;

			park=false;
			
			
		}
		if(pos1.x - pos2.x < -80&&!isup)
		{
			print("right");
			gear.pixelInset=new Rect(gearset.pixelInset.width/2,-gearset.pixelInset.height/500*2,Screen.width/15, Screen.width/15);
			
			isright=true;

			park=true;

		}
		// Vertical swipes are ignored while the knob sits on the right, so park must be left
		// before the gear can move up or down.
		if(pos1.y - pos2.y > 80&&!isright)
		{
			
			print("down swipe");
			
			
			gear.pixelInset=new Rect(gear.pixelInset.x,-gearset.pixelInset.height/500*2,Screen.width/15, Screen.width/15);
			
			isdown=true;
			isup=false;
			swipegear=true;
		}
		if(pos1.y - pos2.y < -80&&!isright)
		{
			
			print("up");
			gear.pixelInset=new Rect(gear.pixelInset.x,gearset.pixelInset.height/1.5f,Screen.width/15, Screen.width/15);
			
			isup=true;
			isdown=false;
			swipegear=false;
		}
		print("park"+park);
		
	}
	
	void OnMouseDown()
	{
		isclicked=true;
		// Setting both positions to the press point makes their difference zero, so no swipe is
		// applied while the button is held.
		pos1 = Input.mousePosition;  
		pos2 = Input.mousePosition;
		
	}
	void OnMouseUp()
	{
		isclicked=false;
		pos2 = Input.mousePosition;  
		
	}
}
