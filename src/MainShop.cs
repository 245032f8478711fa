using UnityEngine;

/// <summary>
/// One level of a character: its hp and force, and the gold that the next upgrade costs.
/// </summary>
public class PlayerLevelOptation {

    public int hp;
    public int force;
    public int payGold;

    public PlayerLevelOptation(int Hp, int Force, int PayGold)
    {
        hp = Hp;
        force = Force;
        payGold = PayGold;
    }
}

/// <summary>
/// Shop screen: shows the panel ZGameClass.shopShowPanel, each character's upgrade panel at its
/// saved level, upgrades characters for gold and starts the chosen level.
/// </summary>
public class MainShop : MonoBehaviour {

    // [character][level] for 3 characters and 5 levels; the top level has nothing left to pay.
    public static PlayerLevelOptation[][] playerLevelOptation = {
        new PlayerLevelOptation[] {
            new PlayerLevelOptation(100, 10, 100),
            new PlayerLevelOptation(120, 12, 200),
            new PlayerLevelOptation(140, 14, 300),
            new PlayerLevelOptation(160, 16, 400),
            new PlayerLevelOptation(180, 18, 0)
        },
        new PlayerLevelOptation[] {
            new PlayerLevelOptation(150, 8, 150),
            new PlayerLevelOptation(180, 10, 250),
            new PlayerLevelOptation(210, 12, 350),
            new PlayerLevelOptation(240, 14, 450),
            new PlayerLevelOptation(270, 16, 0)
        },
        new PlayerLevelOptation[] {
            new PlayerLevelOptation(80, 15, 200),
            new PlayerLevelOptation(95, 18, 300),
            new PlayerLevelOptation(110, 21, 400),
            new PlayerLevelOptation(125, 24, 500),
            new PlayerLevelOptation(140, 27, 0)
        }
    };

    public GameObject[] showPanel;

    public UpdateLevel[] updateLevel;

    public float rotationTime = 1;
    public float rotationSpeed = 360;

	// Use this for initialization
	void Start () {
        // Every panel starts shown; the others than shopShowPanel are hidden.
        for (int i = 0; i < showPanel.Length; i++)
        {
            if (i != ZGameClass.shopShowPanel)
            {
                showPanel[i].SetActiveRecursively(false);
            }
        }
        for (int i = 0; i < updateLevel.Length; i++)
        {
            updateLevel[i].SetPlayerLevel(i, PlayerPrefs.GetInt("PlayerLevel_" + i));
        }
	}

    public void UpdatePlayer0()
    {
        UpdatePlayer(0);
    }

    public void UpdatePlayer1()
    {
        UpdatePlayer(1);
    }

    public void UpdatePlayer2()
    {
        UpdatePlayer(2);
    }

    /// <summary>
    /// Pays the character's payGold, saves and shows the next level and spins the model; at the
    /// top level or where gold is short nothing changes.
    /// </summary>
    private void UpdatePlayer(int Indext)
    {
        UpdateLevel player = updateLevel[Indext];
        if (player.CanUpdateLevel() > 0 && ZGameClass.ChangeGold(-playerLevelOptation[Indext][player.playerLevel].payGold))
        {
            PlayerPrefs.SetInt("PlayerLevel_" + Indext, player.playerLevel + 1);
            player.SetPlayerLevel(Indext, player.playerLevel + 1);
            player.Rotation(rotationTime, rotationSpeed);
        }
    }

    public void StartGame()
    {
        ZGameClass.LoadScene("Level");
    }
}
