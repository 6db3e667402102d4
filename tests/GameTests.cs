/*
 * Drives the game through Program.Build and Program.Run, as the command loop does, and checks the
 * shared static scene for turning and firing, the laser's flight, cannon timing, scoring, game
 * over and winning. Each test starts with Build, which resets the scene, clock and axes, so no
 * test depends on another's state.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the static scene, run one after another.
public class GameTests
{
    static GameObject[] Named(string name)
    {
        return Engine.scene.Where(o => o.name == name).ToArray();
    }

    // Zombies on each cannon's line to the player: left, right, top, bottom.
    static int[] Zombies()
    {
        // Rounding each position and taking signs maps a zombie on the left cannon's line to (-1,
        // 0), and likewise for the other lines; one within half a unit of the player maps to (0,
        // 0) and counts nowhere.
        var at = Named("Zombie").Select(z => (Math.Sign(Math.Round(z.transform.position.x)), Math.Sign(Math.Round(z.transform.position.y)))).ToList();
        return new[] { at.Count(p => p == (-1, 0)), at.Count(p => p == (1, 0)), at.Count(p => p == (0, 1)), at.Count(p => p == (0, -1)) };
    }

    static bool Shown(string name)
    {
        return GameObject.Find(name).GetComponent<SpriteRenderer>().enabled;
    }

    [Fact]
    public void PlayerTurnsAndFiresOneLaserAPress()
    {
        Program.Build();
        Transform player = GameObject.Find("Player").transform;
        Program.Run("right 3");
        Program.Run("left");
        // Three frames of right input and one of left leave a net two frames of right, which the
        // test expects to give -10 degrees.
        Assert.Equal(-10, player.rotation.eulerAngles.z, 3);
        Program.Run("fire 30");
        // Thirty frames of held fire give one laser, and the next press, after the input-free
        // frame, gives a second.
        Assert.Single(Named("Laser"));
        Program.Run("fire");
        Assert.Equal(2, Named("Laser").Length);
    }

    [Fact]
    public void LaserFliesAlongItsDiagonalAndGoesPastTheEdge()
    {
        GeneralScript general = Program.Build();
        Program.Run("fire");
        Transform laser = Named("Laser").Single().transform;
        Program.Run("wait 80");
        Assert.Equal(4.92, laser.position.x, 2);
        // Equal x and y show the laser moving along the 45-degree diagonal; three frames later it
        // has left the scene without scoring.
        Assert.Equal(laser.position.x, laser.position.y, 4);
        Program.Run("wait 2");
        Assert.Empty(Named("Laser"));
        Assert.Equal(0, general.score);
    }

    [Fact]
    public void CannonsSendZombiesOnTheirCyclesTowardThePlayer()
    {
        Program.Build();
        // After the single input-free frame, each cannon has one zombie out.
        Program.Run("wait 0");
        Assert.Equal(new[] { 1, 1, 1, 1 }, Zombies());
        // Each Run adds one input-free frame, so wait 209 runs 210 frames and wait 59 runs 60.
        Program.Run("wait 209");
        Assert.Equal(new[] { 2, 1, 1, 1 }, Zombies());
        // The first four, from bottom, top, left and right, each 1.48 nearer the player.
        Assert.Equal(new[] { 3.52, 3.52, 6.52, 6.52 }, Named("Zombie").Take(4).Select(z => Math.Round(Math.Abs(z.transform.position.x + z.transform.position.y), 2)));
        Program.Run("wait 59");
        Assert.Equal(new[] { 2, 2, 1, 1 }, Zombies());
        Program.Run("wait 59");
        Assert.Equal(new[] { 2, 2, 2, 1 }, Zombies());
        Program.Run("wait 119");
        Assert.Equal(new[] { 3, 2, 2, 2 }, Zombies());
    }

    [Fact]
    public void LaserThatHitsAZombieScores()
    {
        GeneralScript general = Program.Build();
        Program.Run("right 27");
        // After 27 frames of right input, the laser hits the zombie from the bottom cannon, whose
        // count falls to 0.
        Program.Run("fire");
        Program.Run("wait 60");
        Assert.Equal("SCORE: 1", general.scoreText.text);
        Assert.Empty(Named("Laser"));
        Assert.Equal(new[] { 1, 1, 1, 0 }, Zombies());
    }

    [Fact]
    public void ZombieThatReachesThePlayerShowsGameOver()
    {
        Program.Build();
        Program.Run("wait 500");
        // Game over is expected between frame 501 and frame 702, and You Win must stay hidden
        // after it.
        Assert.False(Shown("Game Over"));
        Program.Run("wait 200");
        Assert.True(Shown("Game Over"));
        Assert.False(Shown("You Win"));
        Program.Run("wait 500");
        Assert.False(Shown("You Win"));
    }

    [Fact]
    public void RunningOutOfTimeShowsYouWin()
    {
        GeneralScript general = Program.Build();
        // The commands are split on commas and run in order, as lines from standard input would
        // be; by the end the clock has run out, so the time text reads 0.
        Array.ForEach("wait 430,right 9,fire,right 18,fire,fire,left 36,fire,fire,left 18,fire,wait 600".Split(','), Program.Run);
        Assert.True(Shown("You Win"));
        Assert.Equal("TIME: 0", general.timeLeftText.text);
    }
}
