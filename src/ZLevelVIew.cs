/*
 * Manages the level buttons among its children. Setting refresh makes LateUpdate rebuild
 * zMenu.levelButton from the children, giving each ZLevelButton its child index, background sprite
 * and this view. Setting isRefresh makes Update deactivate and reactivate every child once.
 * SelectIndext marks the button with the given index as selected and clears the rest.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ZLevelVIew : MonoBehaviour {

    public bool refresh;

	public bool isRefresh;

    public ZMenu zMenu;

	// Use this for initialization
	void Start () {
        

	}
	
	// Update is called once per frame
	void Update () {
		if(isRefresh){
			isRefresh = false;

			for(int i = 0; i < transform.childCount;i++){
				transform.GetChild(i).gameObject.SetActiveRecursively(false);
				transform.GetChild(i).gameObject.SetActiveRecursively(true);
			}
		}
	}


    public void SelectIndext(int State)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            ZLevelButton zb = transform.GetChild(i).GetComponent<ZLevelButton>();
            if (zb)
            {
                if (zb.GetIndext() == State)
                {
                    zb.SetIsSelect(true);
                }
                else
                {
                    zb.SetIsSelect(false);
                }
            }
        }
    }

    void LateUpdate()
    {
        if (refresh)
        {
            // The array is sized by child count, so slots for children without a ZLevelButton stay
            // null.
            zMenu.levelButton = new ZLevelButton[transform.childCount];
            for (int i = 0; i < transform.childCount; i++)
            {
                ZLevelButton zb = transform.GetChild(i).GetComponent<ZLevelButton>();
                if (zb)
                {
                    // The child position becomes the button's index, so reordering children
                    // renumbers the levels.
                    zb.SetIndext(i);
                    zb.UpdateShowSprite();
                    zb.SetZLevelView(this);
                    zMenu.levelButton[i] = zb;
                    zb.gameObject.SetActiveRecursively(false);
                    zb.gameObject.SetActiveRecursively(true);
                }
            }
            // The flag is cleared after the loop, so each set causes exactly one rebuild.
            refresh = false;
        }   
    }
}
