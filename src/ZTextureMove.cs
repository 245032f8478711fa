using UnityEngine;

/// <summary>
/// While canMove, scrolls the material's texture scale x by speed a second, wrapping past 1 back
/// to 0, and tells textureScaleEvent the new scale.
/// </summary>
public class ZTextureMove : MonoBehaviour {

    public bool canMove;

    public float speed;

    public event System.Action<Vector2> textureScaleEvent;

	// Update is called once per frame
	void Update () {
        if (canMove)
        {
            Material material = GetComponent<MeshRenderer>().material;
            Vector2 scale = material.mainTextureScale;
            scale.x += speed * Time.deltaTime;
            if (scale.x > 1)
            {
                scale.x = 0;
            }
            material.mainTextureScale = scale;
            if (textureScaleEvent != null)
            {
                textureScaleEvent(scale);
            }
        }
	}
}
