/*
 * Builds a scene of a camera carrying GeneralScript with its two texts and two sprites, a player,
 * laser and zombie templates and four cannons, then runs commands read from standard input and
 * prints the scene after each one. Each command sets input axes for a number of frames and then
 * runs one more frame with no input. Build first clears the shared static scene, clock and axes,
 * so it can be called again, as the tests do.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The host's part: builds the scene that the scripts expect and runs it from commands on standard input.
public static class Program
{
    public static void Main()
    {
        Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
            Engine.Draw();
        }
    }

    public static GeneralScript Build()
    {
        Engine.scene.Clear();
        Time.time = 0;
        Input.axes.Clear();
        GameObject main = new GameObject("Main Camera");
        Camera camera = main.AddComponent<Camera>();
        // Half-height 5 and aspect 1.6 give a half-width of 8, the distance at which the left and
        // right cannons sit.
        camera.orthographicSize = 5;
        camera.aspect = 1.6f;
        GeneralScript general = main.AddComponent<GeneralScript>();
        general.scoreText = new GameObject("Score").AddComponent<Text>();
        general.timeLeftText = new GameObject("Time").AddComponent<Text>();
        general.gameOverPtr = Sprite("Game Over", 0);
        general.youWinPtr = Sprite("You Win", 0);
        GameObject player = Sprite("Player", 0.5f);
        player.tag = "Player";
        GameObject laser = Sprite("Laser", 0.1f);
        laser.tag = "laser";
        laser.AddComponent<LaserScript>();
        player.AddComponent<PlayerScript>().laser = laser.transform;
        GameObject zombie = Sprite("Zombie", 0.5f);
        zombie.AddComponent<ZombieScript>();
        // The laser and zombie stay only as templates: once off the scene list they get no Start,
        // Update, collision or drawing, while PlayerScript and the cannon scripts still hold their
        // transforms.
        Engine.scene.Remove(laser);
        Engine.scene.Remove(zombie);
        Cannon(0, -5, 45).AddComponent<BottomCannonScript>().zombie = zombie.transform;
        Cannon(0, 5, 225).AddComponent<TopCannonScript>().zombie = zombie.transform;
        Cannon(-8, 0, -45).AddComponent<LeftCannonScript>().zombie = zombie.transform;
        Cannon(8, 0, 135).AddComponent<RightCannonScript>().zombie = zombie.transform;
        return general;
    }

    public static void Run(string command)
    {
        // With "right 3" the count is 3; a missing or non-numeric count gives 1, and "wait 0" runs
        // no input frames, only the closing one.
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames;
        if (words.Length < 2 || !int.TryParse(words[1], out frames))
        {
            frames = 1;
        }
        switch (words.Length > 0 ? words[0] : "")
        {
            case "left": Input.axes["Horizontal"] = -1; break;
            case "right": Input.axes["Horizontal"] = 1; break;
            case "fire": Input.axes["Fire1"] = 1; break;
        }
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
        // Clearing the axes before the extra frame ends every command with a frame of no input, so
        // "right 3" runs four frames in all.
        Input.axes.Clear();
        Engine.Frame();
    }

    // A radius of 0 is no Collider.
    static GameObject Sprite(string name, float radius)
    {
        GameObject o = new GameObject(name);
        o.AddComponent<SpriteRenderer>();
        if (radius > 0)
        {
            // Only sprites with a radius take part in the collision check.
            o.AddComponent<Collider>().radius = radius;
        }
        return o;
    }

    static GameObject Cannon(float x, float y, float angle)
    {
        GameObject o = new GameObject("Cannon");
        o.transform.position = new Vector3 { x = x, y = y };
        // This sets the stored angle in place because rotation and eulerAngles are fields, not
        // properties; the angle is in degrees about z.
        o.transform.rotation.eulerAngles.z = angle;
        return o;
    }
}
