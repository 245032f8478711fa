/// <summary>
/// The game's texts, one column a language (GameLanguage): the shop's words and the loading
/// screen's tips, five for any level and four for the bosses.
/// </summary>
public class ShowText {

    /// <summary>
    /// Index 0 is English and 1 is Chinese, the order of GameLanguage; any other index throws
    /// IndexOutOfRangeException.
    /// </summary>
    private static string[] hpText = { "HP", "生命" };

    private static string[] forceText = { "Force", "力量" };

    /// <summary>
    /// Language is the int value of a GameLanguage.
    /// </summary>
    public static string GetHpText(int Language)
    {
        return hpText[Language];
    }

    public static string GetForceText(int Language)
    {
        return forceText[Language];
    }

    /// <summary>
    /// Indexed as [tip, language]: five tips, each row paired with the same row of LodingSceneBody.
    /// </summary>
    public static string[,] LodingSceneTitle = {
        { "Left and right", "左和右" },
        { "One step", "一步" },
        { "Gold", "金币" },
        { "Stars", "星星" },
        { "Upgrade", "升级" }
    };

    public static string[,] LodingSceneBody = {
        { "Touch the left and right buttons to roll the ball.", "点击左右按钮让球滚动。" },
        { "Each touch moves the ball one step.", "每次点击让球移动一步。" },
        { "Some levels cost gold to enter.", "有些关卡需要金币才能进入。" },
        { "Reach the finish to light the stars of a level.", "到达终点点亮关卡的星星。" },
        { "Upgrade your characters in the shop.", "在商店里升级你的角色。" }
    };

    /// <summary>
    /// Four boss rows, paired by row with LodingBossBody and read as [boss, language].
    /// </summary>
    public static string[,] LodingBossTitle = {
        { "Boss: the guard", "首领：守卫" },
        { "Boss: the giant", "首领：巨人" },
        { "Boss: the shadow", "首领：影子" },
        { "Boss: the king", "首领：国王" }
    };

    public static string[,] LodingBossBody = {
        { "The guard blocks the way. Keep moving.", "守卫挡住了去路，不要停下。" },
        { "The giant is slow. Step around it.", "巨人很慢，绕过它。" },
        { "The shadow follows you. Be quick.", "影子跟着你，要快。" },
        { "The last boss. Everything you learned counts.", "最后的首领，用上你学到的一切。" }
    };
}
