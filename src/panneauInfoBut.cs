using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Empty behaviour; attaching it adds no start-up or per-frame logic.
/// </summary>
public class panneauInfoBut : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
