/*
 * Lets the rigidbody spin faster and stops layer 8 colliding with layer 0.
 */
using UnityEngine;

public class Tyrecheck : MonoBehaviour {
		private void Start(){
		GetComponent<Rigidbody>().maxAngularVelocity = 50f;
		Physics.IgnoreLayerCollision(0, 8, true);
		Physics.IgnoreLayerCollision(8, 8, false);
		}
}
