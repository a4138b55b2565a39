using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Simple Game manager 
/// Script Attatched with "GameManager" in game;
/// </summary>
public class GotoGamePlay : MonoBehaviour
{
	public void GotoGameScene(GameObject loadingPanel)
	{
		ButtonSound.instance.PlaySound(SoundType.Heavy);
		AdmobAds.Ads.RemoveTopCentreBanner();
		AdmobAds.Ads.ShowTopLargeBannerLandScape();
		Debug.LogError("larget banner showing");
		loadingPanel.SetActive(true);
		// The scene loads after a 5 second delay so the loading panel and banner stay up in the
		// meantime.
		Invoke("LoadLevel",5f);
	}
	public void LoadLevel()
	{
		Application.LoadLevel("Game");
	}
}
