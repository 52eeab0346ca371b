// Layout does the engine's part: lays out the objects, runs the frames, hands in input. Program plays each script.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Layout
{
    /// <summary>
    /// Each script sits on its own new GameObject; these initializers run before the constructor
    /// body, which then fills in the scripts' public fields.
    /// </summary>
    public AirPlanS Intro = Add<AirPlanS>();
    public IntroS IntroButton = Add<IntroS>();
    public JSUseExample Menu = Add<JSUseExample>();
    public PlayerScript Player = Add<PlayerScript>();
    public TrackScript Track = Add<TrackScript>();

    public Layout ()
    {
        Intro.Cam = Place(0, 2, -10);
        Intro.AiPlan = Place(0, 0, 0);
        Intro.target1 = Place(-6, 2, -4);
        Intro.target1.Rotate(new Vector3(0, 60, 0));
        Intro.target2 = Place(4, 3, 5);
        Intro.target2.Rotate(new Vector3(10, 200, 0));
        Menu.gameObject.AddComponent<PlayGamesService>();
        Player.RotSpeed = 30;
        Player.Zoom2 = 40;
        Player.HolderX = Place(0, 0, 0);
        Player.HolderZ = Place(0, 0, 0);
        Player.HolderZ.Rotate(new Vector3(270, 0, 0));
        Player.Neg1 = new GameObject();
        Player.Neg2 = new GameObject();
        Player.RotationT = Add<Text>();
        Player.RotationT2 = Add<Text>();
        // Camera.main is static, so each new Layout replaces the camera that every script reads.
        Camera.main = Add<Camera>();
        Track.transform.position = new Vector3(20, 0, 30);
        Track.Health = 100;
        Track.Speed = 4;
        Track.gameObject.AddComponent<NavMeshAgent>();
        Track.gameObject.AddComponent<NavMeshObstacle>().enabled = false;
        // The bomb template is tagged so copies made with Object.Instantiate carry the tag, and it
        // is deactivated so FindGameObjectsWithTag never returns the template itself.
        Track.Bomb = new GameObject { tag = "Bomb" };
        Track.Bomb.SetActive(false);
        Track.Cd = new GameObject();
        Track.Cd2 = new GameObject();
        // Start goes out only after all references are set, so each script starts on a finished
        // layout.
        Send("Start");
    }

    static T Add<T> () where T : Component, new() => new GameObject().AddComponent<T>();

    static Transform Place (float x, float y, float z)
    {
        var place = new GameObject().transform;
        place.position = new Vector3(x, y, z);
        return place;
    }

    public static string Pose (Transform place) => place.position + " turned " + place.rotation.eulerAngles;

    void Send (string message)
    {
        // Scripts receive each message in this fixed order; a script without a public method of
        // that name is skipped.
        foreach (var script in new MonoBehaviour[] { Intro, IntroButton, Menu, Player, Track })
        {
            script.gameObject.SendMessage(message);
        }
    }

    /// <summary>
    /// Frames are 0.02 s, so seconds become frames at 50 a second, rounded: 0.5 gives 25, 0.02
    /// gives 1, and 6 gives 300. The key stays held for every frame of this call, and the next call
    /// without a key clears it.
    /// </summary>
    public virtual void Run (float seconds, string key = null)
    {
        Time.deltaTime = 0.02f;
        Input.held = key;
        for (var frame = 0; frame < Math.Round(seconds * 50); frame++)
        {
            Send("Update");
            Send("OnGUI");
        }
    }

    public virtual void Click (string button)
    {
        // The label is set for one OnGUI pass only, so the button reads as pressed once and not in
        // later frames.
        GUI.clicked = button;
        Send("OnGUI");
        GUI.clicked = null;
    }

    public virtual void Hit (string tag)
    {
        // The trigger is called at once, outside any frame; callers run at least one frame
        // afterwards before reading the track's state.
        Track.OnTriggerEnter(new GameObject { tag = tag }.AddComponent<Collider>());
    }
}

public static class Program
{
    public static void Main ()
    {
        var game = new Layout();
        var player = game.Player;
        var track = game.Track;
        // This gives ten seconds of intro in all, with the plane and camera printed after 2, 6 and
        // 10 seconds.
        foreach (var seconds in new[] { 2, 4, 4 })
        {
            game.Run(seconds);
            Console.WriteLine("plane " + Layout.Pose(game.Intro.AiPlan) + ", camera " + Layout.Pose(game.Intro.Cam));
        }
        game.IntroButton.Play();
        game.Click("Connect");
        player.StartMove();
        player.Move(new Vector2(1, 0.5f));
        game.Run(1);
        player.MoveEnd();
        foreach (var key in new[] { "none", "w", "s", "d", "a" })
        {
            // Each key is held for 25 frames after the stick's turn, so the readouts show the
            // running total.
            game.Run(0.5f, key);
            Console.WriteLine("stick, then key " + key + ": sight " + player.RotationT.text + ", " + player.RotationT2.text);
        }
        player.ZoomIn();
        player.Switching();
        foreach (var tag in "Hit Bullet Bomb Bomb Bomb Bomb Bomb Bomb Bomb Bomb Bomb Bomb".Split())
        {
            game.Hit(tag);
            game.Run(0.1f);
            Console.WriteLine(tag + ": Health " + track.Health + ", speed " + track.GetComponent<NavMeshAgent>().speed);
        }
        // [^1] takes the most recently created active bomb, since the scene list keeps creation
        // order.
        Console.WriteLine($"level {Application.loadedLevelName}, field of view {Camera.main.fieldOfView:0.#}, Neg1 shown {player.Neg1.activeSelf}, track {track.gameObject.tag}, agent on {track.GetComponent<NavMeshAgent>().enabled}, obstacle on {track.GetComponent<NavMeshObstacle>().enabled}, Cd shown {track.Cd.activeSelf}, Bomb at {GameObject.FindGameObjectsWithTag("Bomb")[^1].transform.position}");
    }
}
