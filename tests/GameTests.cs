/*
 * Each test gets a fresh scene from Program.Build and a fresh StringWriter for console output,
 * then drives the scene through Program.Command. It checks which objects are shown, camera and
 * prop transforms, printed lines and Application.loadedLevel. Console output, Input.axes, Time and
 * Application are static and shared, so parallel runs are turned off. Output printed during Build,
 * such as the ads initialize line, is captured too, because Console.SetOut comes before Build.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        Program.Build();
    }

    /// <summary>
    /// Each string is one host command, run in order with the state printed after each.
    /// </summary>
    static void Run(params string[] commands) => Array.ForEach(commands, Program.Command);
    static bool Shown(string name) => Program.scene[name].activeSelf;
    static Transform Of(string name) => Program.scene[name].transform;
    int Printed(string line) => output.ToString().Split('\n').Count(l => l == line);
    static string Menu() => $"{Shown("credits")} {Shown("settings")} {Shown("light")}";

    [Fact]
    public void AdsInitialiseThenShowAt14sAndEvery19s()
    {
        // The count is 1 because Build's Start pass has already run.
        Assert.Equal(1, Printed("Appodeal.initialize YOUR_APPODEAL_APP_KEY"));
        // Frames add up as 695 (13.9 s), then 705 (14.1 s), then 1645 (32.9 s), then 1655 (33.1
        // s), which puts the first show after 14 s and the second after 33 s.
        Run("wait 13.9");
        Assert.Equal(0, Printed("Appodeal.show 1"));
        Run("wait 0.2", "wait 18.8");
        Assert.Equal(1, Printed("Appodeal.show 1"));
        Run("wait 0.2");
        Assert.Equal(2, Printed("Appodeal.show 1"));
    }

    [Theory]
    [InlineData("Eren", "arac")]
    [InlineData("degis", "car tab button")]
    public void EachClickShowsTheNextOfFourAndWraps(string handler, string rows)
    {
        // Index 0 starts shown, so four clicks should show 1, 2 and 3, then wrap back to 0.
        foreach (int shown in new[] { 1, 2, 3, 0 })
        {
            Run(handler);
            foreach (string row in rows.Split(' '))
                for (int i = 0; i < 4; i++)
                    Assert.Equal(i == shown, Shown(row + i));
        }
    }

    [Fact]
    public void MenuButtonsShowHideLoadQuitAndOpen()
    {
        // Add created these objects shown, so the False values must come from the Start pass.
        Assert.Equal("False False True", Menu());
        Run("credits", "sett", "ssk");
        Assert.Equal("True True False", Menu());
        Run("creditsex", "settkapa", "ss");
        Assert.Equal("False False True", Menu());
        Run("playbutonu", "exitbutonu", "erenapps", "rateus");
        Assert.Equal(2, Application.loadedLevel);
        // The product is 1 only when each of the three lines was printed exactly once.
        Assert.Equal(1, Printed("Quit") * Printed("OpenURL https://example.com/rate") * Printed("OpenURL https://play.google.com/store/apps/dev?id=0000000000000000000"));
    }

    [Theory]
    [InlineData("menu2", 3)]
    [InlineData("menu3", 4)]
    [InlineData("menu4", 5)]
    [InlineData("menu5", 6)]
    public void LevelButtonsLoadAndRestReloads(string button, int level)
    {
        Run("menu");
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(Shown("loading"));
        // Two LoadLevel lines are expected: one from the level button and one from rest, which
        // loads the same level again.
        Run(button, "rest");
        Assert.True(Shown("loading"));
        Assert.Equal(2, Printed("LoadLevel " + level));
    }

    [Fact]
    public void OrbitCameraCirclesTheCarAndNeedsATarget()
    {
        // 15 seconds is 750 frames.
        Run("wait 15");
        // At -45 - 15 * 30 degrees, 5 away, a little behind as it eases; down atan(1.25 / 5).
        Transform camera = Of("orbitCam");
        Assert.Equal(3.54, camera.position.x, 0.2);
        Assert.Equal(3.54, camera.position.z, 0.2);
        Assert.Equal(1.25, camera.position.y, 0.01);
        Assert.Equal(14.0, camera.eulerAngles.x, 0.1);
        Vector3 position = camera.position;
        // With the target cleared, 50 more frames must leave the position unchanged.
        camera.GetComponent<CarCamAround>().target = null;
        Run("wait 1");
        Assert.Equal(position, camera.position);
    }

    [Fact]
    public void FreeCameraTurnsMovesAndHoldsPitchAt180()
    {
        Run("axis Mouse X 2", "wait 0.02", "axis Mouse X 0", "axis Vertical 1", "wait 0.1", "axis Vertical 0", "axis Horizontal 1", "wait 0.1");
        // 5 frames along (sin 10°, 0, cos 10°), 5 along (cos 10°, 0, -sin 10°); then turned over.
        Assert.Equal("(5.79, 0.00, 4.06) (0.00, 10.00, 0.00)", $"{Of("freeCam").position} {Of("freeCam").eulerAngles}");
        Run("axis Mouse Y 10", "wait 1");
        // With pitch at 180 and yaw still 10°, forward comes out as (−sin 10°, 0, −cos 10°), so z
        // is −0.985.
        Assert.Equal(-0.985, Of("freeCam").forward.z, 0.001);
    }

    [Fact]
    public void PropSpinsBySpeed()
    {
        // eulerAngles.y lies between 0 and 360, so the check also needs the start angle to stay
        // below 330.
        float start = Of("prop").eulerAngles.y;
        Run("wait 1");
        Assert.Equal(start + 30, Of("prop").eulerAngles.y, 0.01);
    }

    [Theory]
    [InlineData(false, 0.5)]
    [InlineData(true, -0.5)]
    public void RoadTimerRunsBySpeedAndFlips(bool flipDirection, double timer)
    {
        Of("road").GetComponent<SetScrollSpeed>().flipDirection = flipDirection;
        // Over 50 frames at speed 0.5, the timer reaches 0.5, or −0.5 when the direction is
        // flipped.
        Run("wait 1");
        Assert.Equal(timer, Of("road").GetComponent<Renderer>().material.GetFloat("_EnvTimer"), 0.001);
    }
}
