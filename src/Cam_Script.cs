using UnityEngine;

/// <summary>
/// Empty placeholder component; it adds no behaviour to the camera.
/// </summary>
public class Cam_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
