/*
 * Drives one level-select button. The first press selects it through ZLevelVIew and ZMenu; a press
 * on an already selected button charges reduceGold and loads the scene for that level. ZLevelVIew
 * supplies the index, background and view reference, and Update mirrors isSelect onto the
 * selection sprite.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ZLevelButton : MonoBehaviour {


    public int indext;
    public bool isSelect;
    public UISprite selectShow;

    public ZLevelVIew zlw;
    
    public MeshRenderer showLevelMesh;
    public ZSprite showLevelBg;

	public int unlockLevel;
	public int reduceGold;

    public ZMenu zMenu;
    public UILabel showLevelCount;
    public UILabel padGold;

    public MeshRenderer[] unLocokCount;

    public UISprite[] unLocokLevel;

    public UISprite[] showLevel;
    public UISprite closeShow;
	public UISprite goldShow;

    public UISprite ferverShow;

    public bool showUnLocokCount;

    public UISprite lockShow;

	// Use this for initialization
	void Start () {
        // The fever sprite shows whenever GetFerverUnlock returns anything other than 0 for this
        // index.
        int fever = ZGameClass.GetFerverUnlock(indext);
        if (fever == 0)
        {
            ferverShow.enabled = false;
        }
        else
        {
            ferverShow.enabled = true;
        }
	}

    /// <summary>
    /// This finds the ZMenu lazily if none is assigned, which the selecting path of Button needs.
    /// </summary>
    void OnRenderObject() {
        if (zMenu == null)
        {
            zMenu = FindObjectOfType(typeof(ZMenu)) as ZMenu;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (isSelect)
        {
            selectShow.enabled = true;
        }
        else
        {
            selectShow.enabled = false;
        }
    }

	/// <summary>
	/// 0 shows the lock icon and any other value hides it; the stored value also gates Button and
	/// the unlock-count icons.
	/// </summary>
	public void SetUnlockLevel(int State){
		unlockLevel = State;
        if (State == 0)
        {
            lockShow.enabled = true;
        }
        else
        {
            lockShow.enabled = false;
        }
	}
	/// <summary>
	/// A cost of 0 leaves the label empty instead of showing 0.
	/// </summary>
	public void SetReduceGold(int State){
		reduceGold = State;
		if(reduceGold == 0){
			padGold.text = string.Empty;
		}else{
			padGold.text = reduceGold + string.Empty;
		}
	}


    public void Button()
    {
        if (isSelect)
        {
            print("UnlockLevel:" + unlockLevel + "  ,Gold:" + reduceGold);
            // A level with unlockLevel 0 can be entered only while the unlock-count icons are
            // shown.
            if (unlockLevel == 0 && showUnLocokCount == false)
            {
                return;
            }

            // ChangeGold gets the negated cost; if it returns false, the method returns before
            // loading anything or playing the click sound.
            if (ZGameClass.ChangeGold(-reduceGold) == false)
            {
                return;
            }
            
            ZGameClass.level = indext;

            // Level 0 goes to the Movie scene, and every other level opens the Shop scene at panel
            // 0.
            if (ZGameClass.level == 0)
            {
                ZGameClass.LoadScene("Movie");
            }
            else
            {
                ZGameClass.shopShowPanel = 0;
                ZGameClass.LoadScene("Shop");
            }
        }
        else
        {
            // The button marks itself selected, ZLevelVIew then clears every other button, and
            // ZMenu is told of the choice, so entering needs a second press.
            SetIsSelect(true);
            zlw.SelectIndext(indext);
            zMenu.SelectLevel(indext);
        }
        ZSound.zSound.PlaySound("button",false,SourceType.UI);
    }

    public void SetIsSelect(bool State)
    {
        isSelect = State;
    }

    public void SetIndext(int State)
    {
        indext = State;
        // The label shows the index plus one, so index 0 reads 1.
        this.name = "Button_"+State;
        showLevelCount.text = string.Empty + (State + 1);
		showLevelCount.enabled =  false;
		showLevelCount.enabled = true;
    }

    public void UpdateShowSprite(){
        // The level's bgCount names its background sprite, "changjing" plus the number.
        int bgCount = GameOptation.GameLevel[indext].bgCount;
        showLevelBg.SetSprite("changjing" + bgCount);
    }

    public void SetZLevelView(ZLevelVIew State)
    {
        zlw = State;
    }

    /// <summary>
    /// true sets the shader's _ShowColor to 1; indices 8, 13 and 18 each light one of the three
    /// showLevel sprites with gold shown, while every other index hides gold and all three.
    /// </summary>
    public void SetShowColor(bool State) {
        if (State)
        {
            showLevelMesh.material.SetFloat("_ShowColor", 1.0f);
            closeShow.enabled = false;
			goldShow.enabled = true;
            switch (indext)
            {
                case 8:
                    showLevel[0].enabled = true;
                    showLevel[1].enabled = false;
                    showLevel[2].enabled = false;
                    break;
                case 13:
                    showLevel[0].enabled = false;
                    showLevel[1].enabled = true;
                    showLevel[2].enabled = false;
                    break;
                case 18:
                    showLevel[0].enabled = false;
                    showLevel[1].enabled = false;
                    showLevel[2].enabled = true;
                    break;
                default:
					goldShow.enabled = false;
                    showLevel[0].enabled = false;
                    showLevel[1].enabled = false;
                    showLevel[2].enabled = false;
                    break;
            }
        }
        else
        {
            // false hides the three showLevel sprites, but only indices other than 8, 13 and 18
            // also hide closeShow and goldShow.
            showLevelMesh.material.SetFloat("_ShowColor", 0.0f);
            switch (indext)
            {
                case 8:
                    showLevel[0].enabled = false;
                    showLevel[1].enabled = false;
                    showLevel[2].enabled = false;
                    break;
                case 13:
                    showLevel[0].enabled = false;
                    showLevel[1].enabled = false;
                    showLevel[2].enabled = false;
                    break;
                case 18:
                    showLevel[0].enabled = false;
                    showLevel[1].enabled = false;
                    showLevel[2].enabled = false;
                    break;
                default:
                    closeShow.enabled = false;
					goldShow.enabled = false;
                    showLevel[0].enabled = false;
                    showLevel[1].enabled = false;
                    showLevel[2].enabled = false;

                    break;
            }
        }
    }

    public void SetShowUnLocokCount(bool State)
    {
        if (State)
        {
            // The first unlockLevel icons are lit.
            for (int i = 0; i < unLocokLevel.Length; i++)
            {
                // Example: unlockLevel 2 with five icons lights indices 0 and 1 and clears 2 to 4.
                if (i < unlockLevel)
                {
                    unLocokLevel[i].enabled = true;
                }
                else
                {
					unLocokLevel[i].enabled = false;
                }
            }
        }
        else
        {
            for (int i = 0; i < unLocokLevel.Length; i++)
            {
                unLocokLevel[i].enabled = State;
            }
        }
        showUnLocokCount = State;
    }

    public int GetIndext()
    {
        return indext;
    }
}
