/// <summary>
/// Per level: the table texture, the background sprite and the gold paid to enter it.
/// </summary>
public class GameOptation {

    public int tableCount;
    public int bgCount;
    public int reduceGold;

    public GameOptation(int TableCount, int BgCount, int ReduceGold)
    {
        tableCount = TableCount;
        bgCount = BgCount;
        reduceGold = ReduceGold;
    }

    // Five chapters, each closed by a boss level (4, 9, 14, 19, 23); 8, 13 and 18 cost gold.
    public static GameOptation[] GameLevel = new GameOptation[24] {
        new GameOptation(0, 0, 0),
        new GameOptation(0, 0, 0),
        new GameOptation(0, 0, 0),
        new GameOptation(0, 0, 0),
        new GameOptation(0, 0, 0),
        new GameOptation(1, 1, 0),
        new GameOptation(1, 1, 0),
        new GameOptation(1, 1, 0),
        new GameOptation(1, 1, 100),
        new GameOptation(1, 1, 0),
        new GameOptation(2, 2, 0),
        new GameOptation(2, 2, 0),
        new GameOptation(2, 2, 0),
        new GameOptation(2, 2, 200),
        new GameOptation(2, 2, 0),
        new GameOptation(3, 3, 0),
        new GameOptation(3, 3, 0),
        new GameOptation(3, 3, 0),
        new GameOptation(3, 3, 300),
        new GameOptation(3, 3, 0),
        new GameOptation(4, 4, 0),
        new GameOptation(4, 4, 0),
        new GameOptation(4, 4, 0),
        new GameOptation(4, 4, 0)
    };
}
