using UnityEngine;

public class TableChange : MonoBehaviour {


    public MeshRenderer meshRender;

	// Use this for initialization
	void Start () {
        // Picks the table texture by the current level's tableCount, so "Table/taizi_" plus that
        // number must exist under Resources.
        int indext = GameOptation.GameLevel[ZGameClass.GetLevel()].tableCount;
        Texture2D texture = (Texture2D)Resources.Load("Table/taizi_"+indext);
        // A missing resource loads null and the material is left without a main texture.
        meshRender.material.mainTexture = texture;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
