/*
 * Component with no behaviour; it holds only an explicit empty constructor.
 */
using UnityEngine;

public class SetTargetInBallManager : MonoBehaviour {

   public SetTargetInBallManager()
    {
        
    }
	void Start () 
    {
	}
}
