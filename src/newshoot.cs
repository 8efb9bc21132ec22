using UnityEngine;

[System.Serializable]
public class newshoot : MonoBehaviour {

	public Rigidbody projectile;//Assigns for prefab
	public int secTillProjectileGone;
	
	public AudioClip SFXGoal;
	public float SFXVolume;
	[System.NonSerialized]
	public static int randomnum;
	public int power;
	
	public newshoot() {
		secTillProjectileGone = 5;
		power = 5;
	}
	
	public virtual void  Update (){
		// Drawn every frame but only stored when Fire1 is pressed; Random.Range with ints excludes
		// the max, so the value is 1 to 100.
		var chance = Random.Range(1, 101);
		
		if(Input.GetButtonDown("Fire1")){
			
			//create a shot
			// The projectile prefab must be assigned or Instantiate fails here.
			Rigidbody ball = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
			
			//play sounds
			AudioSource.PlayClipAtPoint(SFXGoal, transform.position, SFXVolume);

			//thrust shots
			
			ball.velocity = transform.TransformDirection(-Vector3.forward * 50);//applies force
			Debug.Log(chance);
			// Static, so every newshoot instance shares the last roll.
			randomnum = chance;
			
			//stop projectiles going off to inf..
			Destroy(ball.gameObject, secTillProjectileGone);
		}
	}
}
