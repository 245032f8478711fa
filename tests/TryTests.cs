/*
 * Loads the Try scene and checks what its objects print, captured through Output, and what they do
 * to the saved prefs.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class TryTests : GameTest
{
    [Fact]
    public void TryBytePrintsTheStructsBytesAndItsRoundTrip()
    {
        // The struct output is found by its line starting "3000" and compared line by line; a
        // four-byte buffer is expected to give null.
        string[] lines = Output("load Try", "frames 1").Split('\n');
        int bytes = System.Array.FindIndex(lines, l => l.StartsWith("3000"));
        Assert.Equal("3", lines[bytes + 1].Trim());
        Assert.Equal("121212121212121312312312312", lines[bytes + 2].Trim());
        Assert.EndsWith("000010002000300040005000", lines[bytes].Trim());
        Assert.Null(TryByte.BytesToStruct(new byte[4], typeof(TryByte).GetNestedType("TryStruct", BindingFlags.NonPublic)));
    }

    [Fact]
    public void TryColliderPrintsTheNameOfWhatEntersItsTrigger()
    {
        Assert.Contains("Cube", Output("load Try", "frames 1"));
    }

    [Fact]
    public void TryGameObjectPrintsFromItsConstructor()
    {
        Assert.Contains("TryGameObject:0", Output("load Try"));
    }

    [Fact]
    public void TryQClearsTheSavedGame()
    {
        PlayerPrefs.SetInt("Gold", 5);
        Run("load Try", "frames 1");
        Assert.Equal(0, PlayerPrefs.GetInt("Gold"));
        // Clearing also leaves no prefs file behind.
        Assert.False(System.IO.File.Exists("PlayerPrefs.txt"));
    }

    [Fact]
    public void TouchBeginPrintsTheTimeOfTheTouch()
    {
        Run("load Try");
        // The click prints the time as three colon-separated numbers.
        Assert.Matches(@"^\d+:\d+:\d+\s*$", Output("click Try HaveTouch"));
    }
}
