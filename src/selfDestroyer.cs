/*
 * Deactivates its object two scaled seconds after each enable; it never destroys it.
 */
using UnityEngine;
using System.Collections;

public class selfDestroyer : MonoBehaviour {

    private void OnEnable()
    {
        StartCoroutine(waitAnddestroy());
    }
    IEnumerator waitAnddestroy()
    {
        yield return new WaitForSeconds(2f);
        gameObject.SetActive(false);

    }
}
