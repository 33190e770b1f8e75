// The start: does the Unity engine's part on its stand-in (stubs/). It loads InGame, then reads
// commands from standard input, one a line: click NAME, touch NAME, hit NAME, wait N, show.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    static void Main(string[] args)
    {
        // Both sizes are read only when at least two arguments are given; a single argument is
        // ignored and the default 720 by 1280 is used.
        Start(args.Length > 1 ? int.Parse(args[0]) : 720, args.Length > 1 ? int.Parse(args[1]) : 1280);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    public static void Start(int width, int height)
    {
        Screen.SetResolution(width, height, false);
        // The builders must be registered before LoadLevel, which runs the one stored under the
        // given name.
        Engine.Level("InGame", Levels.InGame);
        Engine.Level("ChoseCircle", Levels.ChoseCircle);
        Engine.Level("Shop", Levels.Shop);
        Engine.Level("Challenges", Levels.Challenges);
        Application.LoadLevel("InGame");
        // One step sends Start to the level's scripts and runs a first Update before any command
        // presses or touches them.
        Engine.Step();
    }

    public static void Command(string line)
    {
        // At most two parts, so a name may hold spaces: "click Main Camera" gives the name "Main
        // Camera". An empty line matches no command.
        string[] words = line.Trim().Split(' ', 2);
        string name = words.Length > 1 ? words[1] : "";
        // A copy made by Instantiate is preferred, so "touch Diamon" reaches the newest
        // Diamon(Clone) first. A missing or destroyed target tests false, and the line is reported
        // as not understood.
        GameObject target = GameObject.Find(name + "(Clone)") ?? GameObject.Find(name);
        int steps;
        if (words[0] == "click" && target)
        {
            Click(target);
            Engine.Step();
        }
        else if (words[0] == "touch" && target)
        {
            // Each active collider under the player makes its own contact, so in InGame the
            // target's scripts can get three OnTriggerEnter2D calls, from Player, Poin and Head.
            foreach (Collider2D collider in GameObject.FindGameObjectWithTag("Player").GetComponentsInChildren<Collider2D>())
            {
                Engine.Trigger(collider.gameObject, target);
            }
            Engine.Step();
        }
        else if (words[0] == "hit" && target)
        {
            Engine.Collide(GameObject.FindGameObjectWithTag("Player"), target);
            Engine.Step();
        }
        else if (words[0] == "wait" && int.TryParse(name, out steps))
        {
            // A negative count runs no step, and a count that is not a number makes the line not
            // understood.
            for (int i = 0; i < steps; i++)
            {
                Engine.Step();
            }
        }
        else if (words[0] == "show")
        {
            Show();
        }
        else
        {
            Console.WriteLine("not understood: " + line);
        }
    }

    // A press, then what the level wires the button to.
    static void Click(GameObject button)
    {
        // Press refuses an object outside the level, in an inactive hierarchy or with a disabled
        // collider, and then none of the calls below run.
        if (!Engine.Press(button))
        {
            return;
        }
        // Press only sends OnMouseDown, so the calls below stand for each button's own action.
        // They are chosen by name or component, and more than one can apply to the same object.
        if (button.name == "Play")
        {
            GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>().SetJump();
        }
        if (button.GetComponent<BuyCircleByCoin>())
        {
            button.GetComponent<BuyCircleByCoin>().Click();
        }
        if (button.name == "Back")
        {
            if (button.GetComponent<soundSet>())
            {
                button.GetComponent<soundSet>().Sound();
            }
            button.GetComponent<EventBt>().ButtonBack();
        }
    }

    static void Show()
    {
        Console.WriteLine(Application.loadedLevelName);
        // Every GameObject has exactly one Transform, so this lists each live object once, in
        // creation order, leaving out prefabs and inactive hierarchies.
        foreach (Transform t in (Transform[])UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
        {
            GameObject g = t.gameObject;
            string line = g.name + " " + Format("({0}, {1})", t.position.x, t.position.y);
            if (g.guiText)
            {
                line += " text \"" + g.guiText.text + "\" " + Format(g.guiText.color);
            }
            if (g.GetComponent<Text>())
            {
                line += " text \"" + g.GetComponent<Text>().text + "\" " + Format(g.GetComponent<Text>().color);
            }
            if (g.GetComponent<Image>())
            {
                line += " image " + Format(g.GetComponent<Image>().color);
            }
            if (g.GetComponent<SpriteRenderer>())
            {
                line += " sprite " + g.GetComponent<SpriteRenderer>().sprite.name;
            }
            if (g.renderer)
            {
                line += " " + g.renderer.material.name + " " + Format(g.renderer.material.color);
            }
            if (g.GetComponent<Camera>())
            {
                Rect r = g.GetComponent<Camera>().rect;
                line += " rect " + Format("({0}, {1}, {2}, {3})", r.x, r.y, r.width, r.height);
            }
            Console.WriteLine(line);
        }
    }

    static string Format(Color c)
    {
        return Format("rgba({0}, {1}, {2}, {3})", c.r, c.g, c.b, c.a);
    }

    static string Format(string format, params object[] values)
    {
        for (int i = 0; i < values.Length; i++)
        {
            // Every value must be a float and is cut to at most three decimals in invariant
            // culture, so Format("({0}, {1})", -1.5f, 0.12345f) gives "(-1.5, 0.123)". The params
            // array is overwritten in place.
            values[i] = ((float)values[i]).ToString("0.###", CultureInfo.InvariantCulture);
        }
        return string.Format(format, values);
    }
}
