/*
 * Marks the end of a level. On its first Update it finds the GUI camera and hides itself if
 * showCount is set and differs from the current level's unlock value. When a Ball-type player
 * enters its trigger while the game is neither cleared nor dead, it reports game end 3 to the
 * camera and plays its rise animation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Shop;

[ExecuteInEditMode]
public class WinTag : MonoBehaviour {
    
    public GUICamera guiCamera;

    public Animation ani;

    public int showCount = -1;

	// Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame
    void Update()
    {
        // A null guiCamera serves as a first-run flag, so the lookup and the hide check run only
        // once.
        if (guiCamera == null)
        {
            guiCamera = GameObject.FindGameObjectWithTag("GUICamera").GetComponent<GUICamera>();
            int unlockLevel = ZGameClass.GetLevelUnlock(ZGameClass.level);
            // -1 means the marker shows whatever the unlock value is.
            if (showCount != -1 && showCount != unlockLevel)
            {
                this.gameObject.SetActiveRecursively(false);
            }
        }
    }

    void OnTriggerEnter(Collider State)
    {
        if (State.tag == "Player")
        {
            if (ZGameClass.GameState != GameState.ClearanceToPass && ZGameClass.GameState != GameState.Die)
            {
                PlayersProperty pp = State.GetComponent<PlayersProperty>();
                if (pp.playerType == PlayerType.Ball)
                {
                    guiCamera.WinTagGamenEnd(3);
                    guiCamera.GameEnd(3);
                    StartCoroutine("WinShow");
                }
            }
        }
    }

    /// <summary>
    /// Waits one frame, plays Up, and switches to UpNormal once Up's clip length has passed.
    /// </summary>
    IEnumerator WinShow() {
        yield return null;
        ani.Play("Up");
        float showTime = ani.GetClip("Up").length;
        yield return new WaitForSeconds(showTime);
        ani.Play("UpNormal");
    }

}
