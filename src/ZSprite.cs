using UnityEngine;

/// <summary>
/// Keeps the name of the sprite it shows; drawing it is the renderer's part.
/// </summary>
public class ZSprite : MonoBehaviour {

    public string spriteName;

    public void SetSprite(string Name)
    {
        spriteName = Name;
    }
}
