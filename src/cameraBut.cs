using UnityEngine;

/// <summary>
/// Empty behaviour with no start-up or per-frame logic of its own.
/// </summary>
public class cameraBut : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
