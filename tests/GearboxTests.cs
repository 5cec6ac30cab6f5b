/*
 * Runs scene commands that a user could give and checks the returned status line and the console
 * output, which the constructor redirects into log.
 */
using System;
using System.IO;
using Xunit;

// Drives the example's scene as a user does, through the scripts of src/
public class GearboxTests
{
    GearboxScene scene = new GearboxScene();
    StringWriter log = new StringWriter();

    public GearboxTests()
    {
        // In the stub, Debug.Log and LogWarning write to Console, so the messages the tests look
        // for end up in log.
        Console.SetOut(log);
    }

    [Fact]
    public void GearSliderSetsModeAndTrigger()
    {
        Assert.StartsWith("mode 3 trigger Gear3 ", scene.Run("gear 3"));
        Assert.StartsWith("mode R trigger GearR ", scene.Run("gear -1"));
        Assert.StartsWith("mode 2 trigger Gear2 ", scene.Run("gear 2.5"));
        // A value of 9 is expected to keep gear 2 and to log the warning checked below.
        Assert.StartsWith("mode 2 trigger Gear2 ", scene.Run("gear 9"));
        Assert.Contains("sliderValue not valid", log.ToString());
    }

    [Fact]
    public void ModelSliderTurnsModel() => Assert.Contains("model (0, 90, 0) ", scene.Run("model 90"));

    [Fact]
    public void SkySliderTurnsSky() => Assert.Contains("sky 45 ", scene.Run("sky 45"));

    [Fact]
    public void LabelToggleHidesAndShowsLabels()
    {
        Assert.Contains("labels hidden ", scene.Run("labels off"));
        Assert.Contains("labels shown ", scene.Run("labels on"));
    }

    [Fact]
    public void MaterialsToggleSwapsToBlankAndBack()
    {
        Assert.EndsWith("parts Blank Blank Blank", scene.Run("materials on"));
        Assert.EndsWith("parts Aluminium Steel Brass", scene.Run("materials off"));
    }

    /// <summary>
    /// Both billboards are expected to take the camera's new forward direction after one Update.
    /// </summary>
    [Fact]
    public void LabelsFaceTheCamera() => Assert.Contains("facing (1, 0, 0) (1, 0, 0) ", scene.Run("camera 1 0 0"));

    [Fact]
    public void QuitButtonEndsTheProgram()
    {
        scene.Run("quit");
        Assert.True(scene.quit);
        Assert.Contains("Quitting game.", log.ToString());
    }

    [Fact]
    public void EscapeKeyQuitsAndSpaceDoesNot()
    {
        // Space must not quit; only Escape is expected to end the program.
        scene.Run("key Space");
        Assert.False(scene.quit);
        scene.Run("key Escape");
        Assert.True(scene.quit);
        Assert.Contains("Esc was pressed", log.ToString());
    }
}
