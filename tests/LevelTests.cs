/*
 * Drives the Level scene with text commands and checks what the ball, finish, table, streamer,
 * scrolling material, start animation and floor slots show after set numbers of frames. Inputs go
 * in before stepping: ZGameClass fields and saved prefs before "load Level", and "set" commands
 * between the load and the first frame.
 */
using System.Linq;
using Shop;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void TouchesOnTheButtonsMoveTheBallOneStepATouch()
    {
        // Touches at (2,-3) step right and at (-2,-3) step left, while (0,5) hits neither, so two
        // right, one left and one miss leave x at 2 - 1 = 1.
        Run("load Level", "frames 1", "touch 2 -3", "touch 2 -3", "touch -2 -3", "touch 0 5");
        Transform ball = Get<Transform>("Ball");
        Assert.Equal(1f, ball.position.x);

        // With Input.touches set directly, three frames are expected to move the ball one step in
        // all, from 1 to 2.
        Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(2, -3) } };
        Run("frames 3");
        Assert.Equal(2f, ball.position.x);
    }

    [Fact]
    public void TheBallReachingTheFinishClearsTheLevelOnce()
    {
        ZGameClass.level = 5;
        PlayerPrefs.SetInt("LastUnlockLevel", 5);
        // From level 5 with 5 unlocked, three right steps reach the finish, which saves 3 for
        // level 5 and raises the last unlocked level to 6.
        Run("load Level", "frames 1", "touch 2 -3", "touch 2 -3", "touch 2 -3");
        Assert.Equal(GameState.ClearanceToPass, ZGameClass.GameState);
        Assert.Equal(3, ZGameClass.GetLevelUnlock(5));
        Assert.Equal(6, ZGameClass.GetLastUnlockLevel());
        Animation animation = Get<Animation>("WinTag");
        Assert.Equal("Up", animation.playing);
        Run("frames 21");
        Assert.Equal("UpNormal", animation.playing);

        // The saved value is put back to 5 and the ball leaves and re-enters the finish; the value
        // staying 5 and the clip not restarting show the clearance runs once per load.
        PlayerPrefs.SetInt("LastUnlockLevel", 5);
        Run("touch -2 -3", "touch 2 -3", "frames 1");
        Assert.Equal(5, ZGameClass.GetLastUnlockLevel());
        Assert.Equal("UpNormal", animation.playing);
    }

    [Fact]
    public void TheFinishHidesItselfWhereShowCountIsNotTheLevelsUnlockValue()
    {
        PlayerPrefs.SetInt("LevelUnlock_0", 2);
        Run("load Level", "set WinTag WinTag showCount 2", "frames 1");
        Assert.True(Shown("WinTag"));
        Run("load Level", "set WinTag WinTag showCount 1", "frames 1");
        Assert.False(Shown("WinTag"));
    }

    [Fact]
    public void TheTableShowsTheTextureOfTheLevelsTableCount()
    {
        ZGameClass.level = 13;
        Run("load Level", "frames 1");
        Assert.Equal("taizi_2", Get<MeshRenderer>("Table").material.mainTexture.name);
    }

    [Fact]
    public void TheStreamerShowsOneMoveAtATimeAndStopsItAtTheMidpoint()
    {
        Run("load Level", "frames 1");
        ZTextureMove[] moves = Get<Streamer>("Streamer").showTextureMove;
        ZTextureMove shown = moves.Single(m => m.canMove);
        Assert.Single(moves, m => m.GetComponent<MeshRenderer>().enabled);
        Assert.True(shown.GetComponent<MeshRenderer>().enabled);
        // Frames are stepped one at a time, up to 100, until the shown move stops, and its texture
        // scale should then sit near half.
        for (int i = 0; i < 100 && shown.canMove; i++) Run("frames 1");
        Assert.InRange(shown.GetComponent<MeshRenderer>().material.mainTextureScale.x, 0.45f, 0.55f);

        Run("frames 18");
        Assert.DoesNotContain(moves, m => m.canMove);
        Run("frames 3");
        Assert.Single(moves, m => m.canMove);
        Assert.Single(moves, m => m.GetComponent<MeshRenderer>().enabled);
    }

    [Fact]
    public void ZItionScrollsWithinItsBoundsAndWrapsBothWays()
    {
        // Both signs are tried, and each keeps the value within 0 to 1, starting near 0.035 when
        // positive or at 1 when negative; at least one step must run against the ratio's
        // direction, which is where the value wraps to the other end.
        foreach (float ratio in new[] { 0.7f, -0.7f })
        {
            Run("load Level", "set ZItion ZItion addRatio " + ratio);
            Material material = Get<MeshRenderer>("ZItion").material;
            float[] values = Enumerable.Range(0, 60).Select(i => { Run("frames 1"); return material.GetFloat("_MoveDistance"); }).ToArray();
            Assert.All(values, v => Assert.InRange(v, 0f, 1f));
            Assert.Equal(ratio > 0 ? 0.035f : 1f, values[0], 3);
            Assert.Contains(values.Zip(values.Skip(1), (a, b) => (b - a) * ratio), step => step < 0);
        }
    }

    [Fact]
    public void StartStatePlaysItsTweensBackwardsOnlyWithIsChange()
    {
        // Without isChange the start object ends at scale 1; with it, one frame already shows
        // scale 1.5 to 2 and a turn, both gone 25 frames later.
        Run("load Level", "frames 25");
        Assert.Equal(1f, Get<Transform>("StartState").localScale.x);
        Run("load Level", "set StartState StartState isChange true", "frames 1");
        Transform state = Get<Transform>("StartState");
        Assert.InRange(state.localScale.x, 1.5f, 2f);
        Assert.NotEqual(1f, state.localRotation.w);
        Run("frames 25");
        Assert.Equal(1f, state.localScale.x);
        Assert.Equal(1f, state.localRotation.w);
    }

    [Fact]
    public void TryUpdateFillsTheFloorSlotsWithOneFullTurnOnce()
    {
        Run("load Level", "set FloorProp TryUpdate isSet true", "frames 1");
        Assert.False(Get<TryUpdate>("FloorProp").isSet);
        FloorProp.ObjectState[] slots = Get<FloorProp>("FloorProp").objectState;
        for (int i = 0; i < slots.Length; i++)
        {
            Quaternion rotation = Quaternion.Euler(new Vector3(0, 0, 30 + 120 * i));
            // Two unit quaternions for the same rotation have an absolute dot product of 1
            // whatever their sign, so slot i must hold 30 + 120·i degrees about z, e.g. 30, 150,
            // 270.
            Assert.Equal(1f, System.Math.Abs(slots[i].rotaiton.x * rotation.x + slots[i].rotaiton.y * rotation.y + slots[i].rotaiton.z * rotation.z + slots[i].rotaiton.w * rotation.w), 4);
        }
        // A 30 degree turn about z has quaternion z = sin(15°) ≈ 0.259.
        Assert.Equal(0.259f, System.Math.Abs(Get<Transform>("FloorProp").localRotation.z), 3);
    }
}
