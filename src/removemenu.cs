/*
 * Start is empty, so this component runs no code.
 */
using UnityEngine;

[System.Serializable]
public class removemenu : MonoBehaviour {
	
	public virtual void  Start (){
	}
}
