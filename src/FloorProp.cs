using UnityEngine;

/// <summary>
/// Holds a saved state for each floor object.
/// </summary>
public class FloorProp : MonoBehaviour {

    [System.Serializable]
    public struct ObjectState
    {
        public Vector4 rotaiton;
    }

    public ObjectState[] objectState;
}
