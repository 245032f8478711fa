using UnityEngine;

/// <summary>
/// Maps a new touch onto the on-screen left and right buttons by raycast and calls the matching
/// player action.
/// </summary>
public class ZInputTouch : MonoBehaviour {

    public Camera rayCamera;
    public PlayerControl playerControl;
    public TouchPhase havePhase = TouchPhase.Ended;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        // Polled once a rendered frame, the frame that touch phases belong to, so no Began is missed.
        CheckInput();
	}

    private void CheckInput()
    {
        bool GTDown = false;
        Vector3 tap = new Vector3();

        if (Input.touchCount > 0)
        {
            if (Input.touches[0].phase == TouchPhase.Began)
            {
                // havePhase acts as a latch: one press is reported per touch, and the next only
                // after Ended or Canceled. It starts as Ended so that the first press is seen.
                if (havePhase == TouchPhase.Ended)
                {
                    GTDown = true;
                    tap = Input.touches[0].position;
                    havePhase = TouchPhase.Began;
                }
            }
            // Only the first touch is tracked; other fingers are ignored.
            if (Input.touches[0].phase == TouchPhase.Ended)
            {
                havePhase = TouchPhase.Ended;
            }
            if (Input.touches[0].phase == TouchPhase.Canceled)
            {
                havePhase = TouchPhase.Ended;
            }
        }

        if (GTDown)
        {
            print("------------"+Time.time+"------------");
            Ray ray = rayCamera.ScreenPointToRay(tap);
            RaycastHit theHit;
            // Buttons are matched by collider name, so renaming "Button_Left" or "Button_Right"
            // breaks input.
            if (Physics.Raycast(ray,out theHit,10000))
            {
                if (theHit.collider.name == "Button_Left")
                {
                    playerControl.PataButton();
                }
                else if (theHit.collider.name == "Button_Right")
                {
                    playerControl.PonButton();
                }
            }
        }
    }
}
