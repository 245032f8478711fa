using UnityEngine;

/// <summary>
/// Runs in edit mode so that ticking isSet in the inspector fills floorProp rotations.
/// </summary>
[ExecuteInEditMode]
public class TryUpdate : MonoBehaviour {

    public int updateIndext;
    public int fixedIndext;

	public float updateTime;
	public float fixedTime;
    public FloorProp floorProp;

    public bool isSet;

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        if (isSet)
        {
           // Clears the flag first so the fill runs once per tick of the box.
           isSet = false;
            for (int i = 0; i < floorProp.objectState.Length; i++)
            {
                // Each slot stores the current local rotation as a Vector4.
                Quaternion state = transform.localRotation;
                floorProp.objectState[i].rotaiton = ZGameClass.QuaternionToVector4(state);
                print(state);
                // The slots share one full turn, so each gets its own rotation and the transform
                // ends where it started.
                transform.Rotate(Vector3.forward, 360f / floorProp.objectState.Length);
            }
        }
        switch (updateIndext)
        {
            case 0:
				break;
            case 1:
				break;
            case 2:
				break;
            default:
				break;
        }

	}
	void FixedUpdate () {
        switch (fixedIndext)
        {
            case 0:
                break;
            case 1:
                break;
            case 2:
                break;
            default:
                break;
        }
	}
}
