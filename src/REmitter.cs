/*
 * Runs the particle system in random on/off cycles. Timer plays it, stops it, waits again and then
 * sets isReady; RestartWhenReady polls every 1.5 s and starts the next cycle.
 */
using UnityEngine;
using System.Collections;
public class REmitter : MonoBehaviour {
 private ParticleSystem pS;
 private bool isReady;
 public int minSec = 1;
 public int maxSec = 12;
 // Use this for initialization
 void Start () {
  pS = GetComponent<ParticleSystem>();
  StartCoroutine(Timer());
  InvokeRepeating("RestartWhenReady",0,1.5f); 
 }

 IEnumerator Timer()
 {
  isReady = false;
  pS.Play(true);
  // The integer overload of Random.Range excludes maxSec, so the defaults give 1 to 11 whole
  // seconds.
  yield return new WaitForSeconds(Random.Range(minSec, maxSec));
  pS.Stop(true);
  yield return new WaitForSeconds(Random.Range(minSec, maxSec));
  isReady = true;
 }

 void RestartWhenReady()
 {
  if (isReady) 
  {
   StartCoroutine(Timer());
  }
 }
}
