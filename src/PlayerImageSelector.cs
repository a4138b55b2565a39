/*
 * On each enable, shows the sprite indexed by the saved "model" preference, which defaults to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerImageSelector : MonoBehaviour {
    public Sprite[] playerSprites;
    public Image playerImage;
    int playerNo;
	void OnEnable () 
    {
        playerNo = PlayerPrefs.GetInt("model");
        playerImage.sprite = playerSprites[playerNo];
	}
	void Update () 
    {
	
	}
}
