/*
 * Registers this object as GameObjectManager's targetPol in Awake, so the manager instance must
 * already exist.
 */
using UnityEngine;

public class RegiserObject : MonoBehaviour 
{
    Vector3 position;
    Camera mainCamera;

    void Awake()
    {
        GameObjectManager.instance.targetPol = gameObject;
        mainCamera = Camera.main;
    }

   
}
