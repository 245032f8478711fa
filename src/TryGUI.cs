using UnityEngine;

/// <summary>
/// Runs in edit mode and holds only a texture reference; it has no behaviour.
/// </summary>
[ExecuteInEditMode]
public class TryGUI : MonoBehaviour {

    public Texture showTex;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
