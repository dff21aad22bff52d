/*
 * Decides when a level is won, using static kill counters that other code raises. Start zeroes the
 * counters, and Update checks them every frame against the BodyHitDie and HeadHitDie thresholds
 * set in the scene. When a level is won, the wait coroutine loads the LevelComplete scene after
 * two seconds.
 */
using UnityEngine;
using System.Collections;

public class DinoTarget : MonoBehaviour {

	public int BodyHitDie;
	public int HeadHitDie;
	bool lvlCompleteBool=false;
	bool gameWinBool=false;
	/// <summary>
	/// These are static so hit scripts can raise them without a reference, and Start resets both on
	/// each scene load.
	/// </summary>
	public static int dinokilled=0;
	public static int DinoHeadDieCount=0;
	void Start () {
		dinokilled=0;
		DinoHeadDieCount=0;
		lvlCompleteBool=false;
	
	}
	
	// Update is called once per frame
	void Update () {
		checkLevelComplete();
	
	}
	/// <summary>
	/// Only level 2 also needs head kills: with BodyHitDie 3 and HeadHitDie 1, three kills with no
	/// head kill keep the level running. Levels outside 1 to 10 never complete here.
	/// </summary>
	void checkLevelComplete()
	{
		switch(SelectLevel.LevelNum)
		{
			case 1:
			if(dinokilled>=BodyHitDie)
			{
				StartCoroutine(wait());	
				lvlCompleteBool=true;
			}
			break;
			case 2:
			if(dinokilled>=BodyHitDie&& DinoHeadDieCount>=HeadHitDie)
			{
				print("dinokilled.."+dinokilled+".."+DinoHeadDieCount);
				StartCoroutine(wait());
				lvlCompleteBool=true;
			}
			break;
			case 3:
			if(dinokilled>=BodyHitDie)
			{
				StartCoroutine(wait());
				lvlCompleteBool=true;
			}
			break;
			case 4:
			if(dinokilled>=BodyHitDie)
			{
				StartCoroutine(wait());
				lvlCompleteBool=true;
			}
			break;
			case 5:
			if(dinokilled>=BodyHitDie)
			{
				StartCoroutine(wait());
				lvlCompleteBool=true;
			}
			break;
			case 6:
			if(dinokilled>=BodyHitDie)
			{
				StartCoroutine(wait());
				lvlCompleteBool=true;
			}
			break;
			case 7:
			if(dinokilled>=BodyHitDie)
			{
				StartCoroutine(wait());
				lvlCompleteBool=true;

			}
			break;
			case 8:
			if(dinokilled>=BodyHitDie)
			{
				StartCoroutine(wait());
				lvlCompleteBool=true;
			}
			break;
			case 9:
			if(dinokilled>=BodyHitDie)
			{
				StartCoroutine(wait());	
				lvlCompleteBool=true;
			}
			break;
			case 10:
			if(dinokilled>=BodyHitDie)
			{
				StartCoroutine(wait());	
				lvlCompleteBool=true;
			}
			break;
		}
		
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(2f);
		Time.timeScale = 1;
		if(lvlCompleteBool)
		{
			Application.LoadLevel("LevelComplete");
			lvlCompleteBool=false;
		}
		if(gameWinBool)
		{
			Application.LoadLevel("GameWin");
			gameWinBool=false;
		}
		
	}
}
