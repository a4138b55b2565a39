/*
 * On enable, hides the input-controls canvas by zeroing its scale, then activates Camera two
 * seconds later. ActivateCanvas restores the scale.
 */
using UnityEngine;
using System.Collections;

public class TotargetAnimtion : MonoBehaviour 
{
    
    public GameObject Camera;
    GameObject Canvas;
    public static TotargetAnimtion instance;
	// Use this for initialization
	void Start () 
    {
        instance = gameObject.GetComponent<TotargetAnimtion>();
        
    }

    void OnEnable()
    {
        Canvas = GameObjectManager.instance.inputControls;
        if (!Canvas)
        {
            Debug.LogError("InputControls Canvas not recieved");
        }
        else
            Canvas.transform.localScale = Vector3.zero;

        StartCoroutine(wait());
    }

    public void ActivateCanvas()
    {
        Canvas.transform.localScale = Vector3.one;
    }

    IEnumerator wait()
    {
        // WaitForSecondsRealtime ignores timeScale, so the camera still appears while the game is
        // paused.
        yield return new WaitForSecondsRealtime(2);
        Camera.SetActive(true);
    }
}
