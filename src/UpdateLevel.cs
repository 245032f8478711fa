/*
 * Fills a character-upgrade panel for one character and level. SetPlayerLevel shows that level's
 * marker, writes hp, force and cost from MainShop.playerLevelOptation, sets the preview texture,
 * and dims sprites according to the last unlocked level or when the level is the highest. The
 * other methods recolour sprites, set the price and owned-count labels, and start a ZRotation
 * spin.
 */
using UnityEngine;

public class UpdateLevel : MonoBehaviour {

    public int playerLevel;

    public int playerIndext;

    public GameObject[] showLevel;

    public UILabel hp;
    public UILabel force;

    public UISprite[] showSprite;

    public UISprite[] updateLevelSprite;

    public UILabel showPay;

    public ZRotation zRotation;

    public MeshRenderer showMesh;
    public Texture2D[] showTexture;

    public UILabel showSelectPlayerCount;

    public GameObject blackBg;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetPlayerLevel(int Indext,int StateLevel)
    {
        playerIndext = Indext;
        playerLevel = StateLevel;
        SetShowLevel(StateLevel);
        // The label is looked up for the current language, and the stat for this character index
        // and level is appended after a colon.
        hp.text = ShowText.GetHpText((int)ZGameClass.gameLanguage) + ":" + MainShop.playerLevelOptation[Indext][StateLevel].hp;
        force.text = ShowText.GetForceText((int)ZGameClass.gameLanguage) + ":" + MainShop.playerLevelOptation[Indext][StateLevel].force;
        showPay.text = "X" + MainShop.playerLevelOptation[Indext][StateLevel].payGold;
        // Textures are offset by one, so level 0 uses showTexture[1], and the array needs one more
        // entry than the highest level.
        showMesh.material.mainTexture = showTexture[StateLevel+1];

        int unlock = ZGameClass.GetLastUnlockLevel();

        switch (Indext)
        {
            case 0:
                break;
            case 1:
                // Characters 1 and 2 stay dimmed, with blackBg shown, until the last unlocked
                // level passes 4 and 14 respectively; any other index leaves the colours and
                // blackBg as they were.
                if (unlock <= 4)
                {
                    blackBg.SetActiveRecursively(true);
                    SetColor(showSprite, new Color(0.5f,0.5f,0.5f));
                }
                else
                {
                    SetColor(showSprite, new Color(1, 1, 1, 1));
                }
                break;
            case 2:
                if(unlock <= 14)
                {
                    blackBg.SetActiveRecursively(true);
                    SetColor(showSprite, new Color(0.5f, 0.5f, 0.5f));
                }
                else
                {
                    SetColor(showSprite, new Color(1, 1, 1, 1));
                }
                break;
            default:
                break;
        }
        // At the top level the upgrade sprites are dimmed; lower levels do not reset them here.
        if (StateLevel == showLevel.Length - 1)
        {
            SetColor(updateLevelSprite, new Color(0.5f, 0.5f, 0.5f, 1));
        }
    }

    private void SetShowLevel(int StateIndext)
    {
        for (int i = 0; i < showLevel.Length;i++)
        {
            if (i == StateIndext)
            {
                showLevel[i].SetActiveRecursively(true);
            }
            else
            {
                showLevel[i].SetActiveRecursively(false);
            }
        }
    }

    public void SetButtonColor(Color StateColor)
    {
        for (int i = 0; i < showSprite.Length; i++)
        {
            showSprite[i].color = StateColor;
        }
    }

    public void SetPayGold(int StateGold)
    {
        showPay.text = string.Empty + StateGold;
    }

    public void Rotation(float ShowTime,float Speed)
    {
        zRotation.StartShow(ShowTime, Speed);
    }

    public void SetColor(UISprite[] ShowSprite,Color State)
    {
        for (int i = 0; i < ShowSprite.Length;i++ )
        {
            ShowSprite[i].color = State;
        }
    }

    public void SetHavePlayerCount(int State)
    {
        showSelectPlayerCount.text = string.Empty + State;
    }

    public int CanUpdateLevel()
    {
        // Example: five showLevel entries with playerLevel 2 give 5 - 1 - 2 = 2 upgrades left.
        return showLevel.Length - 1 - playerLevel;
    }
}
