/*
 * Holds the game's shared state in static fields and keeps one instance alive across scene loads.
 * The best score is stored as a single float in PlayerInfo.dat under the persistent data path:
 * Save writes HighScore there and Load reads it back into HighScore. Other scripts read and write
 * the static fields directly, and they play sounds only while MutePlaySound is 0.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class GameControl : MonoBehaviour
{
    public static GameControl control;
    public static float HighScore;
    [SerializeField]
    public static float BallsChecker = 50f;
    [SerializeField]
    public static float DistanceChecker;
    [SerializeField]
    public static float currentAmount;
    [SerializeField]
    public static float HighestScore;
    [SerializeField]
    public static float CurrentScore;
    public static float MutePlaySound;
    [SerializeField]
    public static float DistCheck;

    private void Awake()
    {
        // The first instance survives scene changes, and any later copy destroys itself, so
        // control keeps pointing at that first instance.
        if (control == null)
        {
            UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
            control = this;
        }
        else if (control != this)
        {
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }

    public void Save()
    {
        // File.Create truncates an existing file, so each save replaces the previous score with
        // exactly four bytes.
        var fileStream = File.Create(Application.persistentDataPath + "/PlayerInfo.dat");
        var binaryWriter = new BinaryWriter(fileStream);
        var state = new PlayerData();
        state.HighScore = GameControl.HighScore;
        binaryWriter.Write(state.HighScore);
        binaryWriter.Flush();
        fileStream.Close();
    }

    public void Load()
    {
        // With no file yet, HighScore keeps its current value, which is 0 at process start.
        if (File.Exists(Application.persistentDataPath + "/PlayerInfo.dat"))
        {
            var fileStream = File.Open(Application.persistentDataPath + "/PlayerInfo.dat", FileMode.OpenOrCreate);
            var binaryReader = new BinaryReader(fileStream);
            var data = new PlayerData();
            // Reads the same four-byte float that Save wrote; a file shorter than four bytes makes
            // ReadSingle throw.
            data.HighScore = binaryReader.ReadSingle();
            fileStream.Close();
            GameControl.HighScore = data.HighScore;
        }
    }
    
}

[Serializable]
class PlayerData
{
    public float HighScore;
}
