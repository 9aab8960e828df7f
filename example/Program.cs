/*
 * Reads commands one per line, runs each against the level that Level.Build makes, and prints
 * either an error text or a one-line snapshot of the level. Load rebuilds the level and stores its
 * object list in shown. Screen prints the names added (+) and removed (-) since that list, then
 * stores the current list, so each snapshot reports only the changes since the previous one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Does Unity's part for one level: runs its frames and passes on the typed button presses and contacts.
public static class Program
{
    static List<GameObject> shown;

    public static void Main()
    {
        // With the invariant culture, positions and values print with a dot as the decimal
        // separator.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Run(Console.In);
    }

    public static void Run(TextReader input)
    {
        Load();
        for (string line; (line = input.ReadLine()) != null;)
        {
            // Blank lines print nothing at all.
            if (line.Trim() == "")
                continue;
            var problem = Do(line);
            Console.WriteLine(problem ?? Screen());
        }
    }

    public static string Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 1 && words[0] == "load")
            Load();
        else if (words.Length == 2 && words[0] == "wait")
        {
            if (!float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
                return "bad number: " + words[1];
            // The frame count is rounded: wait 0.5 gives 0.5 / (1/60) = 30 frames, wait 0.02 gives
            // 1.2, so 1 frame, and wait 0.005 gives 0.3, so no frame.
            for (int frame = 0; frame < Math.Round(seconds / Level.Frame); frame++)
                Engine.Step(Level.Frame);
        }
        else if (words.Length == 3 && (words[0] == "touch" || words[0] == "leave"))
        {
            GameObject a = Find(words[1]), b = Find(words[2]);
            if (a == null || b == null)
                return "unknown object: " + (a == null ? words[1] : words[2]);
            if (words[0] == "touch")
                Engine.Touch(a, b);
            else
                Engine.Leave(a, b);
        }
        else if (words.Length == 2)
        {
            // GetComponent returns the first match in the order the components were added, so only
            // the first script on the object is searched; Animator and AudioSource are not
            // MonoBehaviours and are passed over.
            var script = Find(words[0])?.GetComponent<MonoBehaviour>();
            if (script == null)
                return "unknown object: " + words[0];
            // Only a public, parameterless instance method declared on that script's own class
            // matches, so inherited methods cannot be called this way.
            var method = script.GetType().GetMethod(words[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (method == null)
                return "unknown method: " + line;
            method.Invoke(script, null);
        }
        else
            return "unknown command: " + line;
        return null;
    }

    /// <summary>
    /// The first object with that exact name wins; copies carry the suffix "(Clone)".
    /// </summary>
    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

    static void Load()
    {
        Level.Build();
        shown = Engine.objects.ToList();
    }

    static string Screen()
    {
        var dri = Find("dri");
        var screen = $"t={Time.time:0.00} dri={dri.transform.position} anim={dri.GetComponent<Animator>().GetInteger("hala")}"
            + $" health={Find("health").GetComponent<Slider>().value:0.##} coins={Find("coins").GetComponent<Text>().text}"
            + $" progress={Find("progress").GetComponent<Text>().text}"
            + string.Concat(Engine.objects.Except(shown).Select(o => " +" + o.name))
            + string.Concat(shown.Except(Engine.objects).Select(o => " -" + o.name));
        // Storing the list here makes the next snapshot report only changes that happen after this
        // one.
        shown = Engine.objects.ToList();
        return screen;
    }
}
