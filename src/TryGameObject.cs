using UnityEngine;

public class TryGameObject : MonoBehaviour {


    public int i;

	/// <summary>
	/// A MonoBehaviour constructor can run more than once and off the main thread, so it prints i
	/// as set there and then adds one.
	/// </summary>
	public TryGameObject () {
        print("TryGameObject:" + i);
        print(i);
        i++;
        print(i);
	}




	// Use this for initialization
	void Start () {
	
	}

    void Awake()
    {

    }

    void Main()
    {


    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
