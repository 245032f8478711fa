using UnityEngine;

/// <summary>
/// The player's left (Pata) and right (Pon) actions: each moves it one step.
/// </summary>
public class PlayerControl : MonoBehaviour {

    public float step = 1;

    public void PataButton()
    {
        transform.position = transform.position - new Vector3(step, 0, 0);
    }

    public void PonButton()
    {
        transform.position = transform.position + new Vector3(step, 0, 0);
    }
}
