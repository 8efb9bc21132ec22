/*
 * Sweeps a GUI bar back and forth and, when Jump is released, launches a ball along spawnPos with
 * a force proportional to the bar width. Shoot holds choosing true for two seconds, which freezes
 * the bar.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class powerkick : MonoBehaviour {
	
		public float fullWidth;
		public bool choosing;
		float thePower;
		public Rigidbody ball;
		public Transform spawnPos;
		public float shotForce;
		
		
	public powerkick() {
		fullWidth = 256;
		shotForce = 5;
	}	
		
	
	
	public virtual void  Update (){
		// While choosing is true, releases are ignored until Shoot finishes.
		if (!choosing && Input.GetButtonUp("Jump"))
			StartCoroutine(Shoot(thePower));
		
		if (!choosing){
			// PingPong cycles 0→1→0 every 2 s; at Time.time 1.25 it gives 0.75, so 192 px and a
			// force of 960.
			thePower = Mathf.PingPong(Time.time, 1) * fullWidth;
			var pixelInset = guiTexture.pixelInset;
			pixelInset.width = thePower;
			guiTexture.pixelInset = pixelInset;
			}
	}
	
	public virtual IEnumerator Shoot ( float power  ){
		choosing = true;
		Rigidbody pFab = (Rigidbody)Instantiate (ball, spawnPos.position, spawnPos.rotation);
		var fwd = spawnPos.forward;
		pFab.AddForce (fwd * power * shotForce);
		yield return new WaitForSeconds(2);
		choosing = false;
	}
}
