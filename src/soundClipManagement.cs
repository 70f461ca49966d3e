using UnityEngine;

/// <summary>
/// Holds audio clips assigned in the inspector; the class has no behaviour of its own.
/// </summary>
public class soundClipManagement : MonoBehaviour {
    public AudioClip[] myClips;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
