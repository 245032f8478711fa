using UnityEngine;

/// <summary>
/// The level's GUI: starts the level running and, at its end, saves the result.
/// </summary>
public class GUICamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
        ZGameClass.GameState = GameState.Playing;
	}

    /// <summary>
    /// The finish was reached: the level is cleared and the next level opens.
    /// </summary>
    public void WinTagGamenEnd(int State)
    {
        ZGameClass.GameState = GameState.ClearanceToPass;
        if (ZGameClass.GetLastUnlockLevel() < ZGameClass.level + 1)
        {
            ZGameClass.SetLastUnlockLevel(ZGameClass.level + 1);
        }
    }

    /// <summary>
    /// Saves State as this level's unlock value, keeping a higher one.
    /// </summary>
    public void GameEnd(int State)
    {
        if (ZGameClass.GetLevelUnlock(ZGameClass.level) < State)
        {
            ZGameClass.SetLevelUnlock(ZGameClass.level, State);
        }
    }
}
