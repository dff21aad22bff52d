// Stands in for the native alert plug-in. The phone's alert is a device: this logs which alert would show.
using UnityEngine;

public class NativeAlertExample {
	public static int levelshowtimes;
	public static int gunsshowtimes;

	public static void ShowAlert() { Debug.Log("NativeAlert: ShowAlert"); }
	public static void ShowAlert1() { Debug.Log("NativeAlert: ShowAlert1"); }
}
