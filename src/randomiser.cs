/*
 * Plays goalie animations on trigger entry: a fixed one for the ball, plus one chosen by myNum.
 */
using UnityEngine;

[System.Serializable]
public class randomiser : MonoBehaviour {

	public string myName = "Henry VIII";
	public GameObject goalie;
	
	public int myNum;
	
	public virtual void  OnTriggerEnter ( Collider other   ){
		if (other.tag == "ball"){
		goalie.animation.Play("lefttopn");
		Debug.Log(myNum);
	}
	// These checks run for any collider, not only the ball.
	if (myNum == 10)
		goalie.animation.Play("jumprightn");
	if (myNum == 20)
		goalie.animation.Play("topleftn");
	if (myNum == 30)
		goalie.animation.Play("idlejumpn");
	}
}
