/*
 * Covers the loading scene, which picks a tip and background from the level and moves on to the
 * next scene as its progress value fills, and the Shop scene, whose panels and character rows
 * follow the saved levels and gold. Upgrades are clicks that spend gold and save the new level,
 * and StartGame leaves for Level through the loading scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
    [Fact]
    public void LoadingABossLevelShowsItsTipThenLoadsTheNextSceneFollowingTheProgress()
    {
        // Level 9 is treated as a boss level: the tip comes from row 2 and column 1, the column
        // used for Chinese, and the background is Boss_9.
        ZGameClass.level = 9;
        ZGameClass.gameLanguage = GameLanguage.Chinese;
        ZGameClass.LoadScene("Movie");
        Run("frames 1");
        Assert.Equal(ShowText.LodingBossTitle[2, 1], Get<UILabel>("Title").text);
        Assert.Equal(ShowText.LodingBossBody[2, 1], Get<UILabel>("Body").text);
        Material background = Get<MeshRenderer>("Loading").material;
        Assert.Equal("Boss_9", background.mainTexture.name);

        List<float> values = new List<float>();
        // The _Value read back is recorded each frame until the scene changes; its only non-zero
        // values are 0.25, 0.5 and 0.75 in order, and the change comes after 20 to 25 frames.
        for (int i = 0; i < 40 && Application.loadedLevelName == "Loding"; i++)
        {
            Run("frames 1");
            values.Add(background.GetFloat("_Value"));
        }
        Assert.Equal("Movie", Application.loadedLevelName);
        Assert.Equal(new[] { 0.25f, 0.5f, 0.75f }, values.FindAll(v => v > 0));
        Assert.InRange(values.Count, 20, 25);
    }

    [Fact]
    public void LoadingAnyOtherLevelShowsARandomTip()
    {
        ZGameClass.level = 3;
        ZGameClass.LoadScene("Movie");
        Run("frames 1");
        string title = Get<UILabel>("Title").text;
        // English reads column 0, so the title picks one of five rows and the body must come from
        // the same row.
        int row = Enumerable.Range(0, 5).First(i => ShowText.LodingSceneTitle[i, 0] == title);
        Assert.Equal(ShowText.LodingSceneBody[row, 0], Get<UILabel>("Body").text);
        Assert.StartsWith("Random_", Get<MeshRenderer>("Loading").material.mainTexture.name);
    }

    [Fact]
    public void TheShopShowsItsPanelAndEachCharacterAtItsSavedLevel()
    {
        // With 5 unlocked, character 1 is expected at full colour without its black cover while
        // character 2 is dimmed to 0.5 behind it; character 0 at saved level 4 shows its fifth
        // level marker.
        PlayerPrefs.SetInt("LastUnlockLevel", 5);
        PlayerPrefs.SetInt("PlayerLevel_0", 4);
        PlayerPrefs.SetInt("PlayerLevel_2", 2);
        Run("load Shop", "frames 1");
        Assert.True(Shown("Panel_0"));
        Assert.False(Shown("Panel_1"));
        UpdateLevel[] player = Get<MainShop>("Shop").updateLevel;
        Assert.True(player[0].showLevel[4].activeInHierarchy);
        Assert.False(player[0].showLevel[0].activeInHierarchy);
        Assert.Equal("HP:180", player[0].hp.text);
        Assert.Equal("Force:18", player[0].force.text);
        Assert.Equal("X150", player[1].showPay.text);
        Assert.Equal("Player2_3", player[2].showMesh.material.mainTexture.name);
        Assert.Equal(0.5f, player[0].updateLevelSprite[0].color.r);
        Assert.Equal(1f, player[2].updateLevelSprite[0].color.r);
        Assert.Equal(1f, player[1].showSprite[0].color.r);
        Assert.False(player[1].blackBg.activeInHierarchy);
        Assert.Equal(0.5f, player[2].showSprite[0].color.r);
        Assert.True(player[2].blackBg.activeInHierarchy);

        ZGameClass.shopShowPanel = 1;
        Run("load Shop", "frames 1");
        Assert.False(Shown("Panel_0"));
        Assert.True(Shown("Panel_1"));
    }

    [Fact]
    public void UpgradingPaysForTheNextLevelSavesItAndSpinsTheModel()
    {
        PlayerPrefs.SetInt("Gold", 150);
        PlayerPrefs.SetInt("PlayerLevel_0", 4);
        // Character 1's first upgrade costs exactly 150, so gold drops to 0 and level 1 is saved;
        // a second click with no gold changes nothing, and character 0 at level 4 gets no upgrade
        // even with 1000 gold.
        Run("load Shop", "frames 1", "click Shop UpdatePlayer1", "frames 2");
        UpdateLevel player = Get<MainShop>("Shop").updateLevel[1];
        Assert.Equal(0, PlayerPrefs.GetInt("Gold"));
        Assert.Equal(1, PlayerPrefs.GetInt("PlayerLevel_1"));
        Assert.Equal("HP:180", player.hp.text);
        Assert.NotEqual(1f, player.zRotation.transform.localRotation.w);

        Run("click Shop UpdatePlayer1");
        Assert.Equal(1, PlayerPrefs.GetInt("PlayerLevel_1"));
        PlayerPrefs.SetInt("Gold", 1000);
        Run("click Shop UpdatePlayer0");
        Assert.Equal(1000, PlayerPrefs.GetInt("Gold"));
        Assert.Equal(4, PlayerPrefs.GetInt("PlayerLevel_0"));
    }

    [Fact]
    public void StartingFromTheShopLoadsTheLevelThroughTheLoadingScene()
    {
        Run("load Shop", "frames 1", "click Shop StartGame");
        Assert.Equal("Loding", Application.loadedLevelName);
        Run("frames 30");
        Assert.Equal("Level", Application.loadedLevelName);
    }
}
