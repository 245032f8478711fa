/*
 * Shows one randomly picked ZTextureMove at a time. When the deadline passes, Update picks a
 * mover, starts it, shows only its renderer and subscribes NowScale to its scale event. When the
 * reported x scale comes back near 0.5, the mover stops and is unsubscribed but stays visible, and
 * the next pick waits intervalTime.
 */
using UnityEngine;

public class Streamer : MonoBehaviour {
	
	public ZTextureMove[] showTextureMove;

    public float showTime;

    public float intervalTime;

	protected float endShowTime;

    protected int showIndext;

	protected float startShowTime;

    protected bool canStop;

	// Use this for initialization
	void Start () {
        ChangeShow(-1);
	}
	
	// Update is called once per frame
    void Update()
    {
		if(Time.time > endShowTime ){
			// This pushes the deadline far ahead so that no new pick happens while a mover runs;
			// NowScale sets the real deadline later.
			endShowTime = Time.time + 100f;
			startShowTime = Time.time;
			RandomShow();
		}
	}

    public void NowScale(Vector2 State)
    {
        // canStop becomes true only after x has left the band from 0.45 to 0.55, so the stop fires
        // when x returns to the centre, not right after starting.
        if (Mathf.Abs(State.x - 0.5f) < 0.05f)
        {
            if (canStop)
            {
                showTextureMove[showIndext].canMove = false;
				showTextureMove[showIndext].textureScaleEvent -= NowScale;
				endShowTime = Time.time + intervalTime;
				canStop = false;
				ChangeShow(showIndext);
            }
        }
        else
        {
            canStop = true;
        }
    }

	public void RandomShow(){
		showIndext = Random.Range(0,showTextureMove.Length);
		showTextureMove[showIndext].canMove = true;
		showTextureMove[showIndext].textureScaleEvent += NowScale;
		ChangeShow(showIndext);
		canStop = false;
	}


    /// <summary>
    /// Passing -1, or any index outside the array, hides every renderer.
    /// </summary>
    public void ChangeShow(int State)
    {
        for (int i = 0; i < showTextureMove.Length;i++ )
        {
            if (i == State)
            {
                showTextureMove[i].GetComponent<MeshRenderer>().enabled = true;
            }
            else
            {
                showTextureMove[i].GetComponent<MeshRenderer>().enabled = false;
            }
        }
    }

}
