// Stand-in for the Unity player: builds the root objects of the game's scenes, runs frames in real time, turns input
// lines into taps (click, press, release, drag) and prints the open screens (screen).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    static readonly ConcurrentQueue<string> input = new ConcurrentQueue<string>();
    static volatile bool inputEnded;

    static void Main()
    {
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("UNITY_WEB_SERVER")))
            Environment.SetEnvironmentVariable("UNITY_WEB_SERVER", "http://127.0.0.1:7773");

        SceneManager.SceneBuilder = Scenes.Build;
        SceneManager.LoadScene("Start");

        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                input.Enqueue(line);
            inputEnded = true;
        }) { IsBackground = true }.Start();

        // Frames in real time; once input has ended, a few more seconds run so a scripted run ends.
        Stopwatch clock = Stopwatch.StartNew();
        double next = 0, endAt = double.MaxValue;
        while (clock.Elapsed.TotalSeconds < endAt && !Application.quitRequested)
        {
            while (input.TryDequeue(out string line))
            {
                line = line.Trim();
                if (line == "quit")
                    return;
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 2 && words[0] == "click")
                    Scenes.Click(words[1]);
                else if (words.Length == 2 && words[0] == "press")
                    Scenes.Press(words[1]);
                else if (words.Length == 4 && words[0] == "press")
                    Scenes.Press(words[1], new Vector3(float.Parse(words[2]), float.Parse(words[3]), 0));
                else if (words.Length == 2 && words[0] == "release")
                    Scenes.Release(words[1]);
                else if (words.Length == 3 && words[0] == "drag")
                    Scenes.Drag(words[1], words[2]);
                else if (line == "screen")
                    Console.Write(Scenes.Describe());
                else if (line.Length > 0)
                    Console.Error.WriteLine("player: unknown command: " + line);
            }
            if (inputEnded && endAt == double.MaxValue)
                endAt = clock.Elapsed.TotalSeconds + 5;

            PlayerLoopRunner.RunFrame();
            next += PlayerLoopRunner.FrameTime;
            double wait = next - clock.Elapsed.TotalSeconds;
            if (wait > 0)
                Thread.Sleep(TimeSpan.FromSeconds(wait));
        }
    }
}
