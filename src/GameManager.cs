/*
 * Holds two static values that persist across scene loads.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static bool Win_Game_Status;
	public static int In_Level_Panel_Selection=0;

}
