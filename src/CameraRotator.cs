/*
 * Toggles a shared flag; while set, BallRotatorController stops turning on swipes.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CameraRotator : MonoBehaviour
{
	public static bool canRotateCamera = false;

	public void SetCameraRotationStatus()
	{
		canRotateCamera = !canRotateCamera;
	}
}
