using UnityEngine;

/// <summary>
/// Scrolls the "_MoveDistance" shader value between minCount and maxCount, wrapping to the other
/// end when it goes past either bound.
/// </summary>
public class ZItion : MonoBehaviour {

    public MeshRenderer meshRender;

    public float minCount;
    public float maxCount;
    public float addCount;
    public float addRatio;

	// Use this for initialization
	void Start () {
        addCount = minCount;
	}
	
	// Update is called once per frame
	void Update () {
        // A negative addRatio runs downward and wraps from minCount to maxCount.
        addCount += Time.deltaTime * addRatio;
        // Both bound checks run after the step, so the value sent to the shader stays within them.
        if (addCount > maxCount)
        {
            addCount = minCount;
        }
        if (addCount < minCount)
        {
            addCount = maxCount;
        }
        meshRender.material.SetFloat("_MoveDistance", addCount);
	}
}
