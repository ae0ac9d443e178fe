// The start: it plays Unity's part for the game. It registers the scenes, loads Menu, then runs the player's
// commands from standard input, one a line, and prints what each did.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
            foreach (string output in Run(line)) Console.WriteLine(output);
    }

    public static void Start()
    {
        Scenes.Register();
        Engine.Load("Menu");
        Frames(1);
    }

    public static List<string> Run(string line)
    {
        List<string> output = new List<string>();
        string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return output;
        int errors = Engine.Errors.Count;
        try { output.AddRange(Do(words)); }
        catch (Exception e) { output.Add("error: " + e.Message); }
        output.AddRange(Engine.Errors.Skip(errors).Select(e => "error: " + e));
        return output;
    }

    static IEnumerable<string> Do(string[] w)
    {
        switch (w[0])
        {
            case "send":
                Find(w[1]).SendMessage(w[2], w.Length > 3 ? w[3] : null);
                return new[] { "sent " + w[2] + " to " + w[1] };
            case "activate":
            case "deactivate":
                Find(w[1]).SetActive(w[0] == "activate");
                return new[] { w[1] + " " + w[0] + "d" };
            case "drag":
                int frames = w.Length > 3 ? int.Parse(w[3]) : 1;
                DragRecognizer drag = UnityEngine.Object.FindObjectOfType<DragRecognizer>();
                if (!drag) throw new Exception("nothing to drag in " + Engine.LoadedLevel);
                drag.Drag(new Vector2(Number(w[1]), Number(w[2])), frames);
                Frames(frames);
                return new[] { "dragged: camera " + drag.transform.eulerAngles + ", aim on " + AimedAt(drag.transform) };
            case "keydown":
            case "keyup":
                Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true), w[0] == "keydown");
                return new[] { w[1] + (w[0] == "keydown" ? " down" : " up") };
            case "wait":
                Frames((int)Math.Round(Number(w[1]) * 30));
                return new[] { "waited " + w[1] + "s in " + Engine.LoadedLevel };
            case "load":
                Engine.Load(w[1]);
                Frames(1);
                return new[] { "loaded " + Engine.LoadedLevel };
            case "show":
                return w.Length > 1 ? Show(Find(w[1])) : Show();
            default:
                throw new Exception("unknown command " + w[0]);
        }
    }

    static GameObject Find(string name)
    {
        GameObject found = Engine.Find(name);
        if (!found) throw new Exception("no object " + name + " in " + Engine.LoadedLevel);
        return found;
    }

    static string AimedAt(Transform camera)
    {
        RaycastHit hit;
        return Physics.Raycast(camera.position, camera.forward, out hit) ? Engine.PathOf(hit.collider.transform) : "nothing";
    }

    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame(1 / 30f);
    }

    static IEnumerable<string> Show()
    {
        List<string> lines = new List<string> { "scene " + Engine.LoadedLevel };
        lines.AddRange(UnityEngine.Object.FindObjectsOfType<TextMesh>().Select(t => "  " + Engine.PathOf(t.transform) + ": " + t));
        lines.Add("  panels: " + string.Join(", ", Engine.Objects.Where(g => g.activeInHierarchy && (g.name.EndsWith("Panel") || g.name.EndsWith("Screen"))).Select(g => g.name)));
        return lines;
    }

    static IEnumerable<string> Show(GameObject g)
    {
        yield return Engine.PathOf(g.transform) + ": " + (g.activeInHierarchy ? "active" : "inactive") + ", " + g.transform;
        foreach (Component c in g.GetComponents<Component>().Skip(1))
            yield return "  " + c.GetType().Name + ": " + c;
    }
}
