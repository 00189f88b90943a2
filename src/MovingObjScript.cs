/*
 * Ping-pongs the object along x forever: Start tweens to endx, and each finished leg's OnComplete
 * callback starts the opposite leg.
 */
using UnityEngine;

public class MovingObjScript : MonoBehaviour {
		public float startx = 11f;
		public float endx = -9f;
		/// <summary>
		/// Used as each leg's tween time, so larger values move slower.
		/// </summary>
		public float speed = 1f;

		private void Start(){
				iTween.MoveTo(gameObject, iTween.Hash("x", endx, "time", speed, "easeType", iTween.EaseType.linear, "OnComplete", "complete1"));
		}

		private void complete1(){
				iTween.MoveTo(gameObject, iTween.Hash("x", startx, "time", speed, "easeType", iTween.EaseType.linear, "OnComplete", "complete2"));
		}

		private void complete2(){
				iTween.MoveTo(gameObject, iTween.Hash("x", endx, "time", speed, "easeType", iTween.EaseType.linear, "OnComplete", "complete1"));
		}
}
