/*
 * Clears all PlayerPrefs at start and holds a helper that maps a value linearly from one range to
 * another.
 */
using UnityEngine;

public class TryQ : MonoBehaviour {

    public float inN;
    public float outN;
    public float sinN;

    public MeshRenderer meshRenderer;

    public float indext;

    public float addCount;
    public float allCount;

	// Use this for initialization
	void Start () {
        PlayerPrefs.DeleteAll();
	}

    // Update is called once per frame
    void Update()
    {
	}

    private float GetIntervalValue(float EnterMin,float EnterMax,float OutMin,float OutMax,float Enter)
    {
        // Example: mapping from 0–10 to 100–200 turns 5 into 100 + 0.5 × 100 = 150.
        return OutMin + (Enter - EnterMin) / (EnterMax - EnterMin) * (OutMax - OutMin);
    }
}
