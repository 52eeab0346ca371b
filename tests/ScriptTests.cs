/*
 * Runs each script through a new Layout, built per test because xUnit creates a fresh class
 * instance for every Fact, and checks the resulting poses, readouts, zoom, views and track state.
 * Time passes only through Run, at 50 frames a second, and input arrives through Run's held key,
 * Click and Hit. Poses are compared as Pose text, so they match to two decimals rather than
 * exactly. Static engine state such as Camera.main, Application.loadedLevelName and the scene list
 * is shared between tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    Layout game = new Layout();

    [Fact]
    public void IntroTurnsThePlaneThenTakesTheCameraToEachTarget ()
    {
        var intro = game.Intro;
        game.Run(6);
        Assert.Equal("(0, 0, 0) turned (0, 200, 0)", Layout.Pose(intro.AiPlan));
        Assert.Equal(Layout.Pose(intro.target1), Layout.Pose(intro.Cam));
        game.Run(4);
        Assert.Equal(Layout.Pose(intro.target2), Layout.Pose(intro.Cam));
    }

    [Fact]
    public void PlayLoadsTheMenu ()
    {
        game.IntroButton.Play();
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void ConnectSignsInOnlyWhenClickedAndEventsAreLogged ()
    {
        var log = new StringWriter();
        Console.SetOut(log);
        // These 5 frames have nothing clicked, so the log must contain only what the single Click
        // and the direct message below produce.
        game.Run(0.1f);
        game.Click("Connect");
        game.Menu.gameObject.SendMessage("PlayerDisconected");
        Assert.Equal("Player Connected Event received\nPlayer Disconected Event received\n", log.ToString());
    }

    [Fact]
    public void StickTurnsTheSightUntilMoveEndAndTheReadoutsShowWholeAngles ()
    {
        var player = game.Player;
        player.StartMove();
        player.Move(new Vector2(0.7f, 0.35f));
        game.Run(0.9f);
        player.MoveEnd();
        game.Run(1);
        Assert.Equal("341 37", player.RotationT.text + " " + player.RotationT2.text);
    }

    [Fact]
    public void KeysTurnTheSightOppositeWaysWithTheStickAtRest ()
    {
        var player = game.Player;
        game.Run(1, "w");
        game.Run(1, "d");
        game.Run(0.5f, "s");
        // The half second back on s and a leaves a net 15 degrees on each holder, which is half a
        // second at the RotSpeed of 30 that Layout sets.
        game.Run(0.5f, "a");
        Assert.Equal("(345, 0, 0) (270, 15, 0)", player.HolderX.rotation.eulerAngles + " " + player.HolderZ.rotation.eulerAngles);
    }

    [Fact]
    public void ZoomHalvesDownToFiveDoublesUpToFortyAndTheViewEasesToIt ()
    {
        var player = game.Player;
        // Three halvings take 40 to 5 (20, 10, 5), so the fourth press checks that the zoom stops
        // there; the four doublings below check the cap of 40 the same way.
        for (var press = 0; press < 4; press++)
        {
            player.ZoomIn();
        }
        Assert.Equal(5, player.Zoom);
        game.Run(1);
        // After 50 frames the view is still near 20.4 rather than at 5, which shows it eases; the
        // value is compared to one decimal.
        Assert.Equal(20.4, Camera.main.fieldOfView, 1);
        for (var press = 0; press < 4; press++)
        {
            player.ZoomOut();
        }
        Assert.Equal(40, player.Zoom);
    }

    [Fact]
    public void SwitchingFlipsWhichViewIsShown ()
    {
        var player = game.Player;
        foreach (var neg in new[] { false, true, false })
        {
            game.Run(0.02f);
            Assert.Equal((neg, !neg), (player.Neg1.activeSelf, player.Neg2.activeSelf));
            player.Switching();
        }
    }

    [Fact]
    public void TrackTakesHitsRunsFasterUnderFiftyAndBurnsOutOnce ()
    {
        var track = game.Track;
        var agent = track.GetComponent<NavMeshAgent>();
        foreach (var tag in "Hit Bullet Bomb Bomb Bomb Bomb Hit Hit Hit Hit".Split())
        {
            game.Hit(tag);
        }
        // One frame lets Update apply the hits before health and speed are read.
        game.Run(0.02f);
        Assert.Equal((50f, 4f), (track.Health, agent.speed));
        game.Hit("Hit");
        game.Run(0.02f);
        Assert.Equal(6, agent.speed);
        for (var hit = 0; hit < 24; hit++)
        {
            game.Hit("Hit");
        }
        game.Run(1);
        Assert.Equal((false, true, "Dead", false, false), (agent.enabled, track.GetComponent<NavMeshObstacle>().enabled, track.gameObject.tag, track.Cd.activeSelf, track.Cd2.activeSelf));
        // The inactive template is excluded, so exactly one bomb copy must exist, placed and
        // turned like the track.
        Assert.Single(GameObject.FindGameObjectsWithTag("Bomb"), bomb => Layout.Pose(bomb.transform) == Layout.Pose(track.transform));
    }
}
