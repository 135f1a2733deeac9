// Does the host's part: the player's input, one command a line, and what the screen shows.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Commands
{
    public static void Run(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0) return;
        try
        {
            switch (word[0])
            {
                case "click":
                    Pressable(word[1])?.onClick.Invoke();
                    Host.Step();
                    break;
                case "hold":
                    Button held = Pressable(word[1]);
                    held?.GetComponent<IPointerDownHandler>()?.OnPointerDown(new PointerEventData());
                    Host.Run(Number(word[2]));
                    held?.GetComponent<IPointerUpHandler>()?.OnPointerUp(new PointerEventData());
                    Host.Step();
                    break;
                case "move":
                    Input.SetAxisRaw("Horizontal", Number(word[1]));
                    Input.SetAxisRaw("Vertical", Number(word[2]));
                    Host.Run(Number(word[3]));
                    Input.SetAxisRaw("Horizontal", 0f);
                    Input.SetAxisRaw("Vertical", 0f);
                    break;
                case "key":
                    Input.PressKey(word[1]);
                    Host.Step();
                    break;
                case "touch":
                    GameObject a = Shown(word[1]), b = Shown(word[2]);
                    if (a != null && b != null) Host.Touch(a, b);
                    Host.Step();
                    break;
                case "send":
                    Shown(word[1])?.SendMessage(word[2]);
                    Host.Step();
                    break;
                case "score":
                    GameObject.FindGameObjectWithTag("ScoreTextTag").GetComponent<GameScore>().Score = int.Parse(word[1]);
                    Host.Step();
                    break;
                case "wait":
                    Host.Run(Number(word[1]));
                    break;
                case "show":
                    Show();
                    break;
                default:
                    Console.WriteLine("unknown command: " + word[0]);
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            Console.WriteLine("cannot read: " + line);
        }
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static GameObject Shown(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null) Console.WriteLine(name + " is not shown");
        return go;
    }

    // A button takes a press only when shown and interactable.
    static Button Pressable(string name)
    {
        Button button = Shown(name)?.GetComponent<Button>();
        if (button != null && !button.interactable) Console.WriteLine(name + " is not interactable");
        return button != null && button.interactable ? button : null;
    }

    static void Show()
    {
        foreach (GameObject go in Host.Active())
        {
            string line = go.name + " " + (Vector2)go.transform.position;
            Text text = go.GetComponent<Text>();
            if (text != null) line += " text \"" + text.text + "\"";
            Button button = go.GetComponent<Button>();
            if (button != null) line += button.interactable ? " button on" : " button off";
            AudioSource audio = go.GetComponent<AudioSource>();
            if (audio != null && audio.isPlaying && audio.clip != null) line += " playing " + audio.clip.name;
            Console.WriteLine(line);
        }
    }
}
