using UnityEngine;

[System.Serializable]
public class removemenu : MonoBehaviour {
	
	
	
	public removemenu() {}
	
	
	/// <summary>
	/// Empty; this component does nothing at runtime.
	/// </summary>
	public virtual void  Start (){
	}
	
	public virtual void Main (){}
}
