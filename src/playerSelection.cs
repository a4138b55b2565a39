/*
 * Saves the chosen model number under the "player" preference key and logs it.
 */
using UnityEngine;

public class playerSelection : MonoBehaviour {

	public void SetModel(int no)
	{
		PlayerPrefs.SetInt ("player", no);

		print ("player no "+PlayerPrefs.GetInt ("player")+"selected");
	}

}
