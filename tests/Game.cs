using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// the tests play the game through the example's scenes and commands, as a player reaches each job
static class Game
{
    // a new player at the menu
    public static void New()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Constants.reset();
        Program.Start();
    }

    public static void Play(params string[] commands)
    {
        foreach (string command in commands)
            Assert.DoesNotContain(Program.Run(command), line => line.StartsWith("error"));
    }

    public static string Text(string name) { return Find<TextMesh>(name).text; }
    public static T Find<T>(string name) where T : Component { return Engine.Find(name).GetComponent<T>(); }
}
