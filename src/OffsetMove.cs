using UnityEngine;

/// <summary>
/// this script is attatched to board in the score in the win panel
/// </summary>
public class OffsetMove : MonoBehaviour
{
    Renderer renderer;
    float offset;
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
        offset +=0.001f;

        //moving the texture in x direction
        renderer.material.mainTextureOffset = new Vector2(offset, 1);

    }
}
