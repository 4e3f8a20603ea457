// The start: does the engine's part.
using System;
using UnityEngine;

MusicPlayer player = Scene(3);
Send("Awake");
Send("Start");
for (int i = 0; i < 6; i++)
{
    Send("Update");
    Console.WriteLine($"clip {Array.IndexOf(player.clips, player.audioSource.clip)} at volume {player.audioSource.volume}");
    // Marks the current clip as ended so that the next Update runs as it would after a finished
    // clip.
    player.audioSource.isPlaying = false;
}
Send("OnApplicationQuit");

partial class Program
{
    public static MusicPlayer Scene(int clipCount)
    {
        MusicPlayer player = new GameObject().AddComponent<MusicPlayer>();
        player.gameObject.AddComponent<AudioSource>();
        // ConvertAll ignores the zero values and makes clipCount distinct AudioClip objects; for
        // example, 3 gives three separate clips.
        player.clips = Array.ConvertAll(new int[clipCount], i => new AudioClip());
        player.volume = 0.5f;
        new GameObject().AddComponent<SaveLoader>();
        return player;
    }

    /// <summary>
    /// Reaches GameObjects in creation order, so the player's object handles each message before
    /// the SaveLoader's object does.
    /// </summary>
    public static void Send(string message) => Array.ForEach(GameObject.FindObjectsOfType(typeof(GameObject)), o => ((GameObject)o).SendMessage(message));
}
