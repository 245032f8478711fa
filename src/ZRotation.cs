using UnityEngine;

/// <summary>
/// Spins the transform at speed degrees a second for showTime seconds after StartShow.
/// </summary>
public class ZRotation : MonoBehaviour {

    public float speed;

    private float endTime;

	// Update is called once per frame
	void Update () {
        if (Time.time < endTime)
        {
            transform.Rotate(Vector3.forward, speed * Time.deltaTime);
        }
	}

    public void StartShow(float ShowTime, float Speed)
    {
        endTime = Time.time + ShowTime;
        speed = Speed;
    }
}
