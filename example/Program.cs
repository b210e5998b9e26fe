/*
 * Runs the game from a terminal: it builds scene 0 through Scenes.Build, then for each input line
 * plays some host frames and prints a one-line summary of what is on screen. A line's words are
 * the keys held during its frames, and a trailing number is the frame count. A line "click Name"
 * instead calls that method on a menu button and plays its frames with no keys held.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

// Plays the game from a terminal: one input line a frame of 0.02 s, then one line of what a player sees.
class Program
{
    static void Main()
    {
        Host.BuildScene = Scenes.Build;
        SceneManager.LoadScene(0);
        // LoadScene only records the index; this zero-length frame ends by building scene 0, so
        // Show has objects to report.
        Host.Frame(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int frames = 1;
            // A trailing number is the frame count: "right 50" holds right for 50 frames, one
            // second of play.
            if (words.Length > 0 && int.TryParse(words[^1], out int count))
            {
                frames = count;
                words = words[..^1];
            }
            if (words.Length == 2 && words[0] == "click")
            {
                Click(words[1]);
                words = new string[0];
            }
            // The same keys are reported in every frame of the line; "left right" gives an axis of
            // 1 - 1 = 0.
            Host.SetInput((words.Contains("right") ? 1 : 0) - (words.Contains("left") ? 1 : 0), words);
            for (int i = 0; i < frames; i++)
                Host.Frame(0.02f);
            Console.WriteLine(Show());
        }
    }

    // Calls a public method of a button on an active object, as a click on it would.
    static void Click(string method)
    {
        MonoBehaviour button = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>()
            .FirstOrDefault(b => (b is Btn_Start || b is HomePage) && b.GetType().GetMethod(method) != null);
        if (button == null)
            Console.WriteLine("no button has " + method);
        else
            button.GetType().GetMethod(method).Invoke(button, null);
    }

    static string Show()
    {
        GameObject player = GameObject.Find("Player"), score = GameObject.Find("Score"), boss = GameObject.Find("Boss");
        string seen = "scene " + Host.scene;
        if (player != null)
            seen += $" | player {player.transform.position} scale {player.transform.localScale.x:0.00} state {player.GetComponent<Animator>().GetInteger("state")}";
        if (score != null)
            seen += " | " + score.GetComponent<TMP_Text>().text;
        if (GameObject.Find("LosePanel") != null)
            seen += " | lose panel";
        if (GameObject.Find("WinPanel") != null)
            seen += " | win panel";
        if (boss != null)
            seen += $" | boss {boss.transform.position} health {GameObject.Find("Blood").transform.localScale.x:0.00}";
        return seen;
    }
}
