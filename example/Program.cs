/*
 * The example host: it does the engine's part of starting the game. It loads the Menu, then reads
 * one command a line until the input ends: press NAME, tap X Y, hit A B, run N, show [NAME].
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Scenes must be registered first: Engine.Load calls the builder stored under the name, and a name
// never registered throws from the dictionary lookup, outside the try below.
Scenes.Register();
Engine.Load("Menu");
string line;
while ((line = Console.ReadLine()) != null)
{
    // Runs of spaces give no empty words; a blank line gives none at all, so FirstOrDefault yields
    // null and the default case reports it.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (words.FirstOrDefault())
        {
            case "press":
                // Unlike GameObject.Find, this also sees inactive objects, so a hidden button gets
                // the second message instead of the first; of several buttons with the name, the
                // newest wins.
                var button = Engine.Objects.LastOrDefault(g => g.name == words[1] && g.GetComponent<Button>() != null);
                if (button == null)
                    Console.WriteLine("no button named " + words[1]);
                else if (!button.activeInHierarchy)
                    Console.WriteLine(words[1] + " is not on screen");
                else
                    Engine.Press(button.GetComponent<Button>());
                break;
            case "tap":
                Engine.Tap(float.Parse(words[1]), float.Parse(words[2]));
                break;
            case "hit":
                var a = GameObject.Find(words[1]);
                var b = GameObject.Find(words[2]);
                if (a == null || b == null)
                    Console.WriteLine("no object named " + (a == null ? words[1] : words[2]));
                else
                    Engine.Collide(a, b);
                break;
            case "run":
                // Each frame is 1/60 s; run 0 or a negative count runs none.
                for (var i = int.Parse(words[1]); i > 0; i--)
                    Engine.Frame(1 / 60f);
                break;
            case "show":
                var shown = Engine.Objects.Where(g => g.activeInHierarchy && (words.Length == 1 || g.name == words[1])).ToList();
                if (shown.Count == 0)
                    Console.WriteLine("no object named " + words[1]);
                foreach (var g in shown)
                    Console.WriteLine(Describe(g));
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }
    catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
    {
        // Reached when an argument is missing, so words[1] or words[2] is past the end, or a
        // number does not parse, e.g. "tap 3" or "run x".
        Console.WriteLine("unknown command: " + line);
    }
}

static string Describe(GameObject g)
{
    var s = g.name + " at " + g.transform.position;
    if (g.GetComponent<Text>() is Text text)
        s += " text \"" + text.text + "\"";
    if (g.GetComponent<Image>() is Image image)
        s += " sprite " + (image.sprite?.name ?? "none") + " fill " + image.fillAmount;
    // LineRenderer derives from Renderer, so it is tested first; otherwise a beam would be shown
    // as a plain renderer.
    if (g.GetComponent<LineRenderer>() is LineRenderer beam)
        s += " line from " + beam.ends[0] + " to " + beam.ends[1];
    else if (g.GetComponent<Renderer>() is Renderer renderer)
        s += " renderer " + (renderer.enabled ? "on " : "off ") + (renderer.sharedMaterial?.name ?? "none");
    if (g.GetComponent<Rigidbody>() is Rigidbody body)
        s += " velocity " + body.velocity + " " + body.constraints;
    if (g.GetComponent<Collider>() is Collider collider)
        s += " collider " + (collider.enabled ? "on" : "off");
    return s;
}
