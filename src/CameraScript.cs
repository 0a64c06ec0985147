using UnityEngine;

public class CameraScript : MonoBehaviour
{
	public Transform target; //setting a target for bowling ball
	public float distance = 1.0f; //setting up the distance of the camera
	void LateUpdate ()
	{
		if(target == null) //if no target exists
		{
			return; //nothing to follow, keep the camera where it is
		}
		
		else //otherwise
		{
			// Only z tracks the ball; x and y stay fixed, keeping the camera distance units behind
			// it.
			transform.position = new Vector3 (transform.position.x, transform.position.y, 
			                                  target.transform.position.z - distance);	//setting up physics based onto the target
			
			
		}
	}
}
