using UnityEngine;

/// <summary>
/// Level menu: sets up every level button from the saved game and keeps the selected level.
/// </summary>
public class ZMenu : MonoBehaviour {

    public ZLevelButton[] levelButton;

    public int selectLevel;

	// Use this for initialization
	void Start () {
        int lastUnlock = ZGameClass.GetLastUnlockLevel();
        for (int i = 0; i < levelButton.Length; i++)
        {
            levelButton[i].SetUnlockLevel(ZGameClass.GetLevelUnlock(i));
            levelButton[i].SetReduceGold(GameOptation.GameLevel[i].reduceGold);
            // Levels up to the last opened one are shown opened.
            levelButton[i].SetShowColor(i <= lastUnlock);
            levelButton[i].SetShowUnLocokCount(i <= lastUnlock);
        }
	}

    public void SelectLevel(int Indext)
    {
        selectLevel = Indext;
    }
}
