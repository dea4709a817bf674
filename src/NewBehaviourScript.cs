using UnityEngine;

/// <summary>
/// Empty MonoBehaviour whose virtual Start, Update and Main do nothing until overridden.
/// </summary>
[System.Serializable]
public class NewBehaviourScript : MonoBehaviour {
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	
	public virtual void Main(){
	}
}
