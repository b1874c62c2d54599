// Stand-in for the Unity player: builds the root objects of the game's scenes, runs frames in real time, turns input lines into taps.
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
                if (line.StartsWith("click "))
                    Scenes.Click(line.Substring(6).Trim());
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
