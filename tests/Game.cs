/*
 * Drives the example's scenes through the engine stand-in as a player would, and starts each test
 * from the game's state at process start with what it prints captured.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    public static StringWriter Output;

    static Game()
    {
        Scenes.Register();
    }

    /// <summary>A fresh start at the Menu; the saved data stays when newData is false.</summary>
    public static void Start(bool newData = true)
    {
        if (GameControl.control != null)
            Object.Destroy(GameControl.control.gameObject);
        GameControl.control = null;
        GameControl.HighScore = GameControl.DistanceChecker = GameControl.currentAmount = 0;
        GameControl.HighestScore = GameControl.CurrentScore = GameControl.MutePlaySound = GameControl.DistCheck = 0;
        GameControl.BallsChecker = 50;
        ShootBall.BallPower = 1;
        ShootBall.Ball2xspeed = 20;
        ShootBall.movingspeed = 18;
        ShootBall.Ballcount = ShootBall.Objectbroken = 0;
        Menu.SoundTurn = false;
        Time.timeScale = 1;
        Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "game-tests")).FullName;
        if (newData)
            File.Delete(Application.persistentDataPath + "/PlayerInfo.dat");
        Output = new StringWriter();
        System.Console.SetOut(Output);
        Engine.Load("Menu");
    }

    /// <summary>A fresh start, then Play and one frame of level "1"; with a level name, that level loads next.</summary>
    public static void Level(string name = "1")
    {
        Start();
        Press("Play");
        if (name != "1")
            Application.LoadLevel(name);
        Run(1);
    }

    public static void Run(int frames)
    {
        for (; frames > 0; frames--)
            Engine.Frame(1 / 60f);
    }

    public static void Press(string name) => Engine.Press(GameObject.Find(name).GetComponent<Button>());

    public static void Hit(string a, string b) => Engine.Collide(GameObject.Find(a), GameObject.Find(b));

    public static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    public static bool Shows(string name) => GameObject.Find(name) != null;

    public static string Printed() => Output.ToString();

    public static Transform Camera => GameObject.Find("MainCamera").transform;

    public static int Count(string name) => Engine.Objects.Count(g => g.name == name);

    public static void Throw()
    {
        Engine.Tap(640, 360);
        Run(1);
    }

    public static float Saved() => System.BitConverter.ToSingle(File.ReadAllBytes(Application.persistentDataPath + "/PlayerInfo.dat"));
}
