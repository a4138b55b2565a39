/*
 * Three seconds after each enable, hands this object's transform to the map canvas controller as
 * the player.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class addPlayeInMap : MonoBehaviour
{
    private void OnEnable()
    {
        StartCoroutine(wait());
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(3);
        MapCanvasController.Instance.playerTransform = gameObject.transform;
    }
}
