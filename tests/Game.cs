using System.Linq;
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
        LMC.currentLevelData = null;
        Program.Start();
    }

    public static void Play(params string[] commands)
    {
        foreach (string command in commands)
        {
            string errors = string.Join("\n", Program.Run(command).Where(line => line.StartsWith("error")));
            Assert.True(errors == "", errors);
        }
    }

    // a mission chosen in the menu and begun, by a player who has been through the tutorials unless it is a first play
    public static void Mission(int number, bool firstPlay = false)
    {
        Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial(!firstPlay);
        Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial2(!firstPlay);
        Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial3(!firstPlay);
        Sniper3DTutorialPreferenceManager.SetHasBeenThroughStickyBombTutorial(!firstPlay);
        Play("send " + number + " OnSerialHuntPressed", "wait 1", "send Camera OnBeginPressed", "wait 9");
    }

    public static EnemyScript[] Enemies(bool civilians) { return Object.FindObjectsOfType<EnemyScript>().Where(e => e.isCivilian == civilians).ToArray(); }
    public static Vector3 Head(Component target) { return target.transform.position + new Vector3(0, 1.7f, 0); }
    public static Vector3 Body(Component target) { return target.transform.position + new Vector3(0, 0.75f, 0); }

    // the camera turned on the target, Space pressed for a shot, and the gun's rate of fire waited out
    public static void Shoot(Vector3 target)
    {
        Engine.Find("Camera").transform.LookAt(target);
        Play("keydown space", "wait 0.1", "keyup space", "wait 0.5");
    }

    public static string Text(string name) { return Find<TextMesh>(name).text; }
    public static T Find<T>(string name) where T : Component { return Engine.Find(name).GetComponent<T>(); }
}
