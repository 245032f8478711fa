/// <summary>
/// The state of a level: running, cleared or lost.
/// </summary>
public enum GameState {
    Playing,
    ClearanceToPass,
    Die
}
