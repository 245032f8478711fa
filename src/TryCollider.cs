using UnityEngine;

public class TryCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Prints each of 100 indices whose random roll falls under 0.01, about one per run.
        for (int i = 0; i < 100; i++)
        {
            float state = Random.Range(0.00f, 1f);
            if (state < 0.01f)
            {
                print(i);
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    /// <summary>
    /// Logs the name of every collider entering the trigger.
    /// </summary>
    void OnTriggerEnter(Collider State)
    {
        print(State.name);
    }

}
