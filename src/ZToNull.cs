/*
 * Runs a loading screen. Start picks title and body text plus a background for ZGameClass.level,
 * then a coroutine waits yieldTime, loads the target scene asynchronously and writes its progress
 * to the progress field and the background's _Value shader property. Levels 4, 9, 14, 19 and 23
 * get boss text and a Boss_ texture named after the level; others get random scene text and one of
 * four Random_ textures.
 */
using UnityEngine;
using System.Collections;

public class ZToNull : MonoBehaviour {

    public float yieldTime;
    public bool isLoad = false;
    private float toTime;
    public Transform[] path;
    public float progress;
    public GameObject moveObject;
    public UISlider sl;
    public MeshRenderer bgMeshRenderer;
    public UILabel title;
    public UILabel body;

	// Use this for initialization
	void Start () {
        int indext = 0;
        string showTitle = string.Empty;
        string showBody = string.Empty;
        bool randomBg = false;

        /*======|================|===|
         *      |Random Screen   |
         *======|================|*/
        switch (ZGameClass.level)
        {
            // This maps the boss levels to rows of the LodingBoss tables: 4 and 19 share row 0, 14
            // is row 1, 9 is row 2, and 23 is row 3.
            case 4:
                indext = 0;
                break;
            case 19:
                indext = 0;
                break;
            case 14:
                indext = 1;
                break;
            case 9:
                indext = 2;
                break;
            case 23:
                indext = 3;
                break;
            default:
                // Half the array length is used as the row count, so LodingSceneTitle is a
                // two-column table indexed by language; with 10 entries the int overload, which
                // excludes the maximum, picks a row from 0 to 4.
                indext = Random.Range(0, ShowText.LodingSceneTitle.Length / 2);
				randomBg = true;
                break;
        }
		print(indext +"   "+ randomBg);
        if (randomBg)
        {
            // The language enum, cast to int, selects the column.
            showTitle = ShowText.LodingSceneTitle[indext, (int)ZGameClass.gameLanguage];
            showBody = ShowText.LodingSceneBody[indext, (int)ZGameClass.gameLanguage];
        }
        else
        {
            showTitle = ShowText.LodingBossTitle[indext, (int)ZGameClass.gameLanguage];
            showBody = ShowText.LodingBossBody[indext, (int)ZGameClass.gameLanguage];
        }
        title.text = showTitle;
        body.text = showBody;
        print(showTitle);
        print(showBody);
        toTime = Time.time + yieldTime;
        StartCoroutine("TryLoad");
		LoadBg();
	}

    private void LoadBg() {
        print(ZGameClass.level);
        Texture2D showTextrue;
        switch(ZGameClass.level){
            case 4:
            case 9:
            case 14:
            case 19:
            case 23:
                showTextrue = (Texture2D)Resources.Load("Loding/Boss_"+ZGameClass.level);
                break;
            default:
                // The int overload excludes 4, so Random_0 to Random_3 can load.
                int indext = Random.Range(0, 4);
                string count =  "Loding/Random_"+indext;
                print(count);
                showTextrue = (Texture2D)Resources.Load(count);
                break;
        }
        bgMeshRenderer.material.mainTexture = showTextrue;
    }
	
	// Update is called once per frame
	void Update () {
	}

    IEnumerator TryLoad() {
        Resources.UnloadUnusedAssets();
        yield return new WaitForSeconds(yieldTime);
        AsyncOperation async = Application.LoadLevelAsync(ZGameClass.GetToSceneName());

        // After each yielded frame the current progress goes to the field and the shader, until
        // the operation reports done.
        while (!async.isDone)
        {
            yield return null;
            progress = async.progress;
            bgMeshRenderer.material.SetFloat("_Value", progress);
        }
    }



}
