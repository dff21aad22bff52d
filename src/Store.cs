/*
 * Store screen script. On start it hides purchase panels whose unlocks are already recorded in
 * PlayerPrefs, and it registers three product identifiers with the shared IGamesInApps instance.
 * Each left click is tested against three button textures. The first button hit while storeObj is
 * active in the hierarchy logs a message and sets onTimeclick. Because Start is the only place
 * that clears onTimeclick, every later button click is then ignored for the life of the component.
 */
using UnityEngine;

public class Store : MonoBehaviour
{
	GUITexture Store_Text;
	GUITexture noads;
	GUITexture unlockguns;
	GUITexture unlockgunslevels;
	
	GUITexture Exit_BT;
	GUITexture Buy1;
	GUITexture Buy2;
	GUITexture Buy3;

	public GUITexture btn1;
	public GUITexture btn2;
	public GUITexture btn3;

	bool onTimeclick=false;
	bool mgamesclicked=false;
	public GameObject storeObj;

	private Vector3 Store_Textpos=new Vector3(0.4f,0.85f,2f);
	private Vector3 noadspos=new Vector3(0.06f,0.19f,1f);
	private Vector3 unlockgunspos=new Vector3(0.36f,0.19f,1f);
	private Vector3 unlockgunslevelspos=new Vector3(0.66f,0.19f,1f);

	private Vector3 Exit_BTpos=new Vector3(0f,0f,2f);
	private Vector3 Buy1pos=new Vector3(0.11f,0.15f,1f);
	private Vector3 Buy2pos=new Vector3(0.42f,0.15f,1f);
	private Vector3 Buy3pos=new Vector3(0.71f,0.15f,1f);


	
	void Start () {
		unlockguns=GUIUtils.FindAndFit("unlockguns");
		unlockgunslevels=GUIUtils.FindAndFit("unlockgunslevels");
		// checkLocks dereferences both textures, so it must run after FindAndFit has assigned
		// them.
		checkLocks();
		
		onTimeclick=false;

		IGamesInApps.Instance.allSkus=new string[] {"com.cyrivo.snipershooting.noads","com.cyrivo.snipershooting.unlockallguns","com.cyrivo.snipershooting.unlockallmissionsguns"};
	}
	void checkLocks(){
		// The guns panel hides only when all five gun keys hold exactly the string "true". Any
		// other stored value, including a key that was never set, keeps the panel visible.
		if(PlayerPrefs.GetString(gameEnum.GunNumber1)=="true"&&PlayerPrefs.GetString(gameEnum.GunNumber2)=="true"&&PlayerPrefs.GetString(gameEnum.GunNumber3)=="true"&&PlayerPrefs.GetString(gameEnum.GunNumber4)=="true"&&PlayerPrefs.GetString(gameEnum.GunNumber5)=="true"){
			unlockguns.gameObject.SetActive(false);
		}
		// The combined panel also needs at least 10 unlocked levels. For example, with all five
		// guns owned and 9 levels unlocked, only the guns panel is hidden.
		if(PlayerPrefs.GetString(gameEnum.GunNumber1)=="true"&&PlayerPrefs.GetString(gameEnum.GunNumber2)=="true"&&PlayerPrefs.GetString(gameEnum.GunNumber3)=="true"&&PlayerPrefs.GetString(gameEnum.GunNumber4)=="true"&&PlayerPrefs.GetString(gameEnum.GunNumber5)=="true"&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10){
			unlockgunslevels.gameObject.SetActive(false);
		}
	}

	void Update () {
		// GetMouseButtonDown is true only on the frame the press starts, so holding the button
		// registers a single click.
		if(Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
	}
	

	void MovingControls(Vector2 position) {
		// GetScreenRect is in screen pixels, the same space as Input.mousePosition. The check on
		// onTimeclick also stops btn2 and btn3 from firing in the same call once btn1 has set it.
		if(btn1.GetScreenRect().Contains(position) && !onTimeclick) {
			if(storeObj.activeInHierarchy){
				Debug.Log("Btn Click1");
				onTimeclick=true;}
			
		}
		
		if(btn2.GetScreenRect().Contains(position) && !onTimeclick) {
			if(storeObj.activeInHierarchy){
				Debug.Log("Btn Click2");
				onTimeclick=true;}
			
			
		}
		if(btn3.GetScreenRect().Contains(position) && !onTimeclick) {
			if(storeObj.activeInHierarchy){
				Debug.Log("Btn Click3");
				onTimeclick=true;}
			
			
		}
	}
}
