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
        // Both bound checks run before the step, so the value sent to the shader can go past a
        // bound by one frame's step.
        if (addCount > maxCount)
        {
            addCount = minCount;
        }
        if (addCount < minCount)
        {
            addCount = maxCount;
        }
        // A negative addRatio runs downward and wraps from minCount to maxCount.
        addCount += Time.deltaTime * addRatio;
        meshRender.material.SetFloat("_MoveDistance", addCount);
	}
}
