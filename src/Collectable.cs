using UnityEngine;

/// <summary>
/// Empty behaviour, used only as a component on objects.
/// </summary>
public class Collectable : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
