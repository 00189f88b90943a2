/*
 * Eases objectToMove toward targetObj's position and rotation, beginning once delay seconds have
 * passed since the first frame.
 */
using UnityEngine;
using System.Collections;

public class AngleRotateTrigger : MonoBehaviour {
	public float speed=1f;
	public float delay;
	public GameObject objectToMove;
	public Transform targetObj;
	float t =0f;

	bool canRotate;
	
	void Update()
	{
		if(canRotate)
		{
			// Covers speed*deltaTime of the remaining gap per frame, so motion slows approaching
			// the target.
			objectToMove.transform.position = Vector3.Lerp(objectToMove.transform.position,targetObj.position,speed*Time.deltaTime);
			objectToMove.transform.rotation = Quaternion.Slerp(objectToMove.transform.rotation,targetObj.rotation,speed*Time.deltaTime);
		}
		StartCoroutine("delaytoRotate");
	}
	IEnumerator delaytoRotate()
	{
		yield return new WaitForSeconds(delay);
		{
			canRotate = true;
		}
	}
}
