/*
 * DisableNavUI only switches the screen into full-screen mode.
 */
using UnityEngine;

public class DisableSystemUI {

	public static void DisableNavUI(){
		Screen.fullScreen = true;
	}
}
