using UnityEngine;
/// <summary>
/// This script is attatched with the different Obstacles/Cubes in the game
/// </summary>
public class ObjectFeatures : MonoBehaviour
{
   
}
