/*
 * Loads the Menu scene and checks how its level buttons are built from the view's children, how
 * they show the saved game and how clicks select, start or refuse a level. Starting goes to the
 * "Loding" scene first and on to the level's scene within 30 frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void RefreshFillsTheButtonsInChildOrderAndIsRefreshTurnsChildrenBackOn()
    {
        Run("load Menu", "frames 1");
        ZMenu menu = Get<ZMenu>("Menu");
        Transform view = Get<Transform>("LevelView");
        Transform first = view.GetChild(0);
        // Removing and re-adding the first child moves it to the end of the child order, so a
        // refresh makes it the 24th button, named Button_23 and labelled 24.
        first.parent = null;
        first.parent = view;
        // The array is cleared so the assertions can only pass if refresh builds it again.
        menu.levelButton = null;
        Run("set LevelView ZLevelVIew refresh true", "frames 1");
        Assert.Equal(24, menu.levelButton.Length);
        Assert.Same(first.GetComponent<ZLevelButton>(), menu.levelButton[23]);
        Assert.Equal("Button_23", first.name);
        Assert.Equal("24", menu.levelButton[23].showLevelCount.text);
        Assert.Equal("changjing4", menu.levelButton[23].showLevelBg.spriteName);
        Assert.Equal("Button_0", menu.levelButton[0].name);

        menu.levelButton[3].gameObject.SetActiveRecursively(false);
        Run("set LevelView ZLevelVIew isRefresh true", "frames 1");
        Assert.True(Shown("Button_3"));
    }

    [Fact]
    public void TheMenuShowsTheSavedGame()
    {
        // With 8 unlocked, button 8 is expected to show its 100 gold price, the highlight and its
        // first level mark, button 9 neither highlight nor marks, and button 2 two of its three
        // marks from its saved value 2.
        PlayerPrefs.SetInt("LastUnlockLevel", 8);
        PlayerPrefs.SetInt("LevelUnlock_2", 2);
        PlayerPrefs.SetInt("FerverUnlock_1", 1);
        Run("load Menu", "frames 1");
        ZLevelButton[] button = Get<ZMenu>("Menu").levelButton;
        Assert.True(button[0].lockShow.enabled);
        Assert.False(button[2].lockShow.enabled);
        Assert.Equal(string.Empty, button[0].padGold.text);
        Assert.Equal("100", button[8].padGold.text);
        Assert.Equal("200", button[13].padGold.text);
        Assert.Equal(1f, button[8].showLevelMesh.material.GetFloat("_ShowColor"));
        Assert.Equal(0f, button[9].showLevelMesh.material.GetFloat("_ShowColor"));
        Assert.True(button[8].goldShow.enabled && button[8].showLevel[0].enabled);
        Assert.False(button[7].goldShow.enabled || button[13].showLevel[1].enabled);
        Assert.Equal(new[] { true, true, false }, button[2].unLocokLevel.Select(s => s.enabled));
        Assert.DoesNotContain(button[9].unLocokLevel, s => s.enabled);
        Assert.True(button[1].ferverShow.enabled);
        Assert.False(button[0].ferverShow.enabled);
    }

    [Fact]
    public void PressingSelectsThenPressingAgainStartsLevelZeroThroughTheLoadingScene()
    {
        // The first click only selects and plays the non-looping "button" clip; clicking another
        // button clears that selection, and clicking the selected button again starts level 0,
        // which goes on to Movie.
        Run("load Menu", "frames 1", "click Button_2 Button", "frames 1");
        ZLevelButton[] button = Get<ZMenu>("Menu").levelButton;
        Assert.True(button[2].isSelect && button[2].selectShow.enabled);
        Assert.Equal(2, Get<ZMenu>("Menu").selectLevel);
        AudioSource ui = ZSound.zSound.audioSource[(int)SourceType.UI];
        Assert.True(ui.isPlaying && !ui.loop);
        Assert.Equal("button", ui.clip.name);

        Run("click Button_0 Button", "frames 1");
        Assert.False(button[2].isSelect || button[2].selectShow.enabled);
        Run("click Button_0 Button");
        Assert.Equal("Loding", Application.loadedLevelName);
        Run("frames 30");
        Assert.Equal("Movie", Application.loadedLevelName);
    }

    [Fact]
    public void PressingAgainIsRefusedPastTheLastLevelOrWhereGoldIsShort()
    {
        // Button 9 lies past the last unlocked level 8, and button 8 costs 100 against 50 gold, so
        // both second clicks leave the scene and the gold as they are.
        PlayerPrefs.SetInt("LastUnlockLevel", 8);
        PlayerPrefs.SetInt("Gold", 50);
        ZGameClass.shopShowPanel = 1;
        Run("load Menu", "frames 1", "click Button_9 Button", "click Button_9 Button");
        Assert.Equal("Menu", Application.loadedLevelName);
        Run("click Button_8 Button", "click Button_8 Button");
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal(50, PlayerPrefs.GetInt("Gold"));

        PlayerPrefs.SetInt("Gold", 150);
        // Button 8 is still selected, so one click with 150 gold pays 100, leaving 50, sets level
        // 8, resets the shop panel to 0 and heads for Shop through the loading scene.
        Run("click Button_8 Button");
        Assert.Equal(50, PlayerPrefs.GetInt("Gold"));
        Assert.Equal(8, ZGameClass.level);
        Assert.Equal(0, ZGameClass.shopShowPanel);
        Assert.Equal("Loding", Application.loadedLevelName);
        Assert.Equal("Shop", ZGameClass.GetToSceneName());
    }
}
