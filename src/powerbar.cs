/*
 * Charges a GUI power bar while Fire2 is held and, on release, fires a ball from spawnPos with a
 * force scaled by the charge, along with a light flash, a particle burst and a blast sound. Update
 * reads input and grows thePower, and Shoot runs as a coroutine that sets shooting to block new
 * charges, waits two seconds, then loads the finalshot scene. The static randomnum is drawn from
 * 1–100 at each release and is read by OnCollisionEnter.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class powerbar : MonoBehaviour {
	
	[System.NonSerialized]
		public static int randomnum;
		public float fullWidth;
		/// <summary>
		/// Charge in pixels, kept between 0 and fullWidth, which also serves as the bar's width.
		/// </summary>
		float thePower = 0;
		public bool increasing;
		public bool shooting;
		public float barSpeed;
		public Rigidbody ball;
		public ParticleEmitter blastPart;
		public Light cannonLight;
		public Transform spawnPos;
		public float shotForce;
		public GameObject crates;
		public AudioClip cannonBlast;
		GameObject currentCrates;
	
	public powerbar() {
		fullWidth = 256;
		barSpeed = 25;
		shotForce = 5;
	}
	
	public virtual void  Start (){
		//attach crate object
		var pixelInset = guiTexture.pixelInset;
		pixelInset.width = 0;
		guiTexture.pixelInset = pixelInset;
		currentCrates = (GameObject)Instantiate(crates, new Vector3(535, 0, -46), transform.rotation);
	}
	
	public virtual void  Update (){
		// A number is drawn every frame, but it is only stored when Fire2 is released.
		int chance = UnityEngine.Random.Range(1, 101);
		
		if (!shooting && Input.GetButtonDown("Fire2")) {
			audio.Play();
			increasing = true;
		}
	       
	       
		if (!shooting && Input.GetButtonUp("Fire2")){
				increasing = false;
				StartCoroutine(Shoot(thePower));
				randomnum = chance;
		    Debug.Log(randomnum);
	    }
		
		if(increasing){
			// For example, holding for 2 seconds at barSpeed 25 gives 50 px, a pitch of 50/30 ≈
			// 1.67 and, in Shoot, a force of 50 × 5 = 250.
			thePower += Time.deltaTime * barSpeed;
			thePower = Mathf.Clamp(thePower, 0, fullWidth);
			var pixelInset = guiTexture.pixelInset;
			pixelInset.width = thePower;
			guiTexture.pixelInset = pixelInset;
			audio.pitch = thePower / 30;
		}
	}
	
	public virtual IEnumerator Shoot ( float power  ){
		shooting = true;

		ParticleEmitter pBlast = (ParticleEmitter)Instantiate (blastPart, spawnPos.position, spawnPos.rotation);
		pBlast.maxEmission = power/4;
		Light canLight = (Light)Instantiate (cannonLight, spawnPos.position, spawnPos.rotation);
		canLight.intensity = power/7;
		canLight.range = power/7;
		Destroy(canLight.gameObject, 0.1f);
		
		audio.Stop();
		AudioSource.PlayClipAtPoint(cannonBlast, transform.position);
		
		//Instantiate BALL
		Rigidbody pFab = (Rigidbody)Instantiate (ball, spawnPos.position, spawnPos.rotation);
		var fwd = spawnPos.forward;
		pFab.AddForce (fwd * power * shotForce);
		Destroy (pFab.gameObject, 2);
		// shooting stays true through this wait, so Fire2 presses are ignored.
		yield return new WaitForSeconds(2);
		Application.LoadLevel("finalshot");
		
		//reset the power bar
		var pixelInset = guiTexture.pixelInset;
		pixelInset.width = 0;
		guiTexture.pixelInset = pixelInset;
		thePower = 0;
		
		//destroy crate and generate 1 new crate outlook
		Destroy(currentCrates);
		currentCrates = (GameObject)Instantiate(crates, new Vector3(0, 0, -150), transform.rotation);
		
		shooting = false;
	}
	
	public virtual void OnCollisionEnter (Collision collision){
    		// Because randomnum ranges over 1–100, this is true for about half of releases.
    		if (randomnum <= 50)
    		Debug.Log("The GK CONTROLLER IS OPEN + 15");
	}
}
