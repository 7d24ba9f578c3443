/*
 * Tests the keypad scene through the scene's own Press and SendMessage calls. They check that a
 * right code toggles its objects and that the door comes back after the code's time has passed.
 * They check the clips played for a wrong code and the input state between presses. They check
 * that the cursor shows only for the player's body.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets a fresh Scene, but Time and
    /// Cursor are static and shared.
    /// </summary>
    private readonly Scene scene = new Scene();

    [Fact]
    public void RightCodeTogglesForItsTime()
    {
        Assert.Equal("correct", scene.Press("1234"));
        Assert.False(scene.door.activeSelf);
        Assert.Equal("correct", scene.Press("0000"));
        // The wait counts from the press, so 4.9 seconds is still short of 5 and a total of 5.1
        // passes it.
        Time.Advance(4.9f);
        Assert.False(scene.door.activeSelf);
        Time.Advance(0.2f);
        Assert.True(scene.door.activeSelf);
        Assert.True(scene.light.activeSelf);
    }

    [Fact]
    public void WrongCodeErrsSixChimesOnceAndInputClears()
    {
        Assert.Equal("error", scene.Press("9999"));
        Assert.True(scene.door.activeSelf);
        Assert.Equal("correct", scene.Press("1234"));
        // The test expects "six" to sound once for "6969", and an error at the end, after the
        // earlier correct entry.
        Assert.Equal("six, error", scene.Press("6969"));
    }

    [Fact]
    public void CursorFollowsPlayerOnly()
    {
        Collider other = Scene.Body("Other");
        Cursor.visible = false;
        scene.zone.SendMessage("OnTriggerEnter", other);
        Assert.False(Cursor.visible);
        scene.zone.SendMessage("OnTriggerEnter", scene.player);
        // The other body leaving does not hide the cursor while the player is still inside.
        scene.zone.SendMessage("OnTriggerExit", other);
        Assert.True(Cursor.visible);
        scene.zone.SendMessage("OnTriggerExit", scene.player);
        Assert.False(Cursor.visible);
    }
}
