using UnityEngine;
using System.Collections;
using UnityEngine.UI;
/// <summary>
/// Shows elapsed time since start and turns on the attack sound after 10 seconds.
/// </summary>
public class Timer : MonoBehaviour {
    
    public Text guiText;
    public float StartTime;
    public GameObject attacksound;
    // Use this for initialization
    void Start () {
    StartTime = Time.time;
  
    StartCoroutine(Waitforsec());
    }
    IEnumerator Waitforsec()
    {
        print("sound called");
       yield return new WaitForSeconds(10f);
        print("playing sound");
        attacksound.SetActive(true);


    }
    // Update is called once per frame
    void Update () {
        float t = Time.time - StartTime;
    // Reads minutes:seconds unpadded: 125 s shows 2:5.
    int Minutes = (int)t / 60;
    int Seconds = (int)t % 60;
   
    guiText.text = Minutes+":"+Seconds;
   
    }
}
