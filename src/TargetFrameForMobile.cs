/*
 * Component with no members; it adds no behaviour.
 */
using UnityEngine;

public class TargetFrameForMobile : MonoBehaviour {
}
