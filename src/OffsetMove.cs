using UnityEngine;

/// <summary>
/// this script is attatched to board in the score in the win panel
/// </summary>
public class OffsetMove : MonoBehaviour
{
    Renderer renderer;
    float val;
	// Use this for initialization
	void Start ()
    {
        //getting renderer
        renderer = gameObject.GetComponent<Renderer>();
    }
	
	// Moving texture on the renderrer  the ofset invector
	void Update ()
    {
        //increaing texture offset
        val +=0.001f;

        //moving the texture in x direction
        renderer.material.mainTextureOffset = new Vector2(val, 1);

    }
}
