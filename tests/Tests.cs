/*
 * xUnit facts each drive the Host built in a field initializer through presses and trigger
 * messages, then check the ball's position, its out-of-path count and music, the score line
 * written to the console, the pause and the level name. Time and Console are static, so a pause or
 * a redirected output from one fact stays visible to the others unless Host or the fact resets it.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class Tests
{
    Host host = new Host();

    [Fact]
    public void SteerMovesWhileHeld()
    {
        host.Press(host.right, 1);
        host.Press(host.up, 0.5f);
        // At 2 units per held second, right 1 s gives x 2 and up 0.5 s gives y 1. Then left 0.5 s
        // brings x back to 1 and down 1 s takes y from 1 to -1.
        Assert.Equal(2, host.ball.transform.position.x, 3);
        Assert.Equal(1, host.ball.transform.position.y, 3);
        host.Press(host.left, 0.5f);
        host.Press(host.down, 1);
        Assert.Equal(1, host.ball.transform.position.x, 3);
        Assert.Equal(-1, host.ball.transform.position.y, 3);
    }

    [Fact]
    public void LeavingPathCountsAndPlays()
    {
        host.ball.SendMessage("OnTriggerExit2D", new Collider2D());
        host.ball.SendMessage("OnTriggerExit2D", new Collider2D());
        TestCollider ball = host.ball.GetComponent<TestCollider>();
        Assert.Equal(2, ball.GetOutNum());
        Assert.True(ball.music.isPlaying);
    }

    [Fact]
    public void ArriveSendsScoreAndPauses()
    {
        StringWriter console = new StringWriter();
        // Captures the text printed by the stubbed AndroidJavaObject.Call, where the score message
        // appears as "getScore 1_<value>".
        Console.SetOut(console);
        host.menu.GetComponent<ChangeScene>().startScene("1");
        host.ball.SendMessage("OnTriggerExit2D", new Collider2D());
        host.Press(host.right, 1);
        host.finish.SendMessage("OnTriggerEnter2D", new Collider2D());
        Assert.Equal(1, float.Parse(Regex.Match(console.ToString(), @"getScore 1_(\S+)").Groups[1].Value), 3);
        Assert.Equal(0, Time.timeScale);
        // With timeScale 0, Press still runs its frames but each deltaTime is 0, so x stays at 2.
        // After startScene("2"), the fact expects movement to resume, and x goes from 2 to 4.
        host.Press(host.right, 1);
        Assert.Equal(2, host.ball.transform.position.x, 3);
        host.menu.GetComponent<ChangeScene>().startScene("2");
        host.Press(host.right, 1);
        Assert.Equal(4, host.ball.transform.position.x, 3);
    }

    [Fact]
    public void ChooseLevel()
    {
        ChangeScene menu = host.menu.GetComponent<ChangeScene>();
        menu.startScene("1");
        Assert.Equal("test2D", Application.loadedLevelName);
        menu.startScene("2");
        Assert.Equal("test2D_1", Application.loadedLevelName);
    }
}
