using UnityEngine;

/// <summary>
/// Plays the rotation and scale tweens in reverse once on start, only when isChange is set.
/// </summary>
public class StartState : MonoBehaviour {

    public bool isChange;
    public TweenRotation changeRotation;
    public TweenScale changeScale;

	// Use this for initialization
	void Start () {
        if (isChange)
        {
            changeRotation.Play(false);
            changeScale.Play(false);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
