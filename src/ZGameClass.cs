using UnityEngine;

public enum GameLanguage { English, Chinese }

/// <summary>
/// The game's shared state: the chosen level, the shop panel, the language and the game state,
/// and the saved game in PlayerPrefs (gold, the last opened level, each level's unlock value and
/// fever unlock).
/// </summary>
public static class ZGameClass {

    public static int level;

    public static int shopShowPanel;

    // Its value is the column of ShowText's tables.
    public static GameLanguage gameLanguage;

    public static GameState GameState;

    private static string toSceneName;

    public static int GetLevel()
    {
        return level;
    }

    public static Vector4 QuaternionToVector4(Quaternion State)
    {
        return new Vector4(State.x, State.y, State.z, State.w);
    }

    /// <summary>
    /// Adds change to the saved gold; where the gold would drop below 0 nothing is taken and it
    /// returns false.
    /// </summary>
    public static bool ChangeGold(int change)
    {
        int gold = PlayerPrefs.GetInt("Gold") + change;
        if (gold < 0)
        {
            return false;
        }
        PlayerPrefs.SetInt("Gold", gold);
        return true;
    }

    /// <summary>
    /// The last opened level, 0 for a new game.
    /// </summary>
    public static int GetLastUnlockLevel()
    {
        return PlayerPrefs.GetInt("LastUnlockLevel");
    }

    public static void SetLastUnlockLevel(int State)
    {
        PlayerPrefs.SetInt("LastUnlockLevel", State);
    }

    /// <summary>
    /// 0 = not cleared, up to 3, the number of unlock icons lit.
    /// </summary>
    public static int GetLevelUnlock(int Indext)
    {
        return PlayerPrefs.GetInt("LevelUnlock_" + Indext);
    }

    public static void SetLevelUnlock(int Indext, int State)
    {
        PlayerPrefs.SetInt("LevelUnlock_" + Indext, State);
    }

    public static int GetFerverUnlock(int Indext)
    {
        return PlayerPrefs.GetInt("FerverUnlock_" + Indext);
    }

    /// <summary>
    /// Keeps the name for the loading scene, whose ZToNull then loads it.
    /// </summary>
    public static void LoadScene(string Name)
    {
        toSceneName = Name;
        Application.LoadLevel("Loding");
    }

    public static string GetToSceneName()
    {
        return toSceneName;
    }
}
