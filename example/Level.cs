// Does the engine's part: builds the level in code, sets the scripts' serialized fields as the
// engine's loader does, and runs one frame for each line of standard input.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Level
{
    /// <summary>
    /// Main loads build index 1, then runs one frame per line of standard input until ReadLine
    /// returns null at the end of input.
    /// </summary>
    static void Main()
    {
        Load(1);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Frame(line);
        }
    }

    public static void Load(int buildIndex)
    {
        // LoadScene clears GameObject.scene and then invokes build, so the delegate has to be
        // assigned first; invoking a null delegate would throw.
        SceneManager.build = Build;
        SceneManager.LoadScene(buildIndex);
    }

    static void Build(int buildIndex)
    {
        var fase = Make("FaseStatus");
        Set(fase.AddComponent<FaseStatus>(), "levelID", buildIndex);
        var player = Make("Player");
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 1f);
        Set(player.AddComponent<PlayerMovement>(), "speed", 5);
        player.AddComponent<playerStatus>();
        foreach (var name in new[] { "Button1", "Button2" })
        {
            var button = Make(name);
            button.AddComponent<SpriteRenderer>();
            Set(button.AddComponent<buttomEscape>(), "faseStatus", fase);
        }
        var fire = Make("Fire");
        fire.tag = "fire";
        Set(fire.AddComponent<fireBehavior>(), "FaseStatus", fase);
        var enemy = Make("Enemy");
        enemy.AddComponent<Rigidbody2D>();
        Set(enemy.AddComponent<PatrolBehavior>(), "speed", 2f);
        enemy.AddComponent<enemyStatus>();
        enemy.AddComponent<RedEnemy>();
        Make("Edge");
        // ToArray takes a snapshot so the loop survives the scene list changing during a Start
        // call, which a foreach over the live list would reject with InvalidOperationException.
        foreach (var o in GameObject.scene.ToArray())
        {
            o.SendMessage("Start");
        }
        Console.WriteLine($"scene {buildIndex} loaded");
    }

    static GameObject Make(string name)
    {
        var o = new GameObject(name);
        // Every object gets a Collider2D because Frame looks up the OTHER object's Collider2D for
        // trigger messages; without one, null would be passed.
        o.AddComponent<Collider2D>();
        return o;
    }

    static void Set(object script, string field, object value)
    {
        // GetField with Instance and NonPublic finds only non-public instance fields; a public
        // field or a wrong name yields null and the call throws. The value's runtime type must
        // also be assignable to the field, or SetValue throws.
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }

    // One frame: "axis NAME VALUE", "key NAME", "enter OBJECT OTHER", "exit OBJECT OTHER" or nothing.
    public static void Frame(string line)
    {
        // Blank lines split to zero words, so verb is "" and only Update runs; a verb with too few
        // words throws IndexOutOfRangeException.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var verb = words.Length > 0 ? words[0] : "";
        if (verb == "axis")
        {
            // Axis values stay in the static dictionary until overwritten, even across Load. For
            // example, "axis Horizontal 1" followed by "axis Vertical -1" leaves both set.
            Input.axes[words[1]] = float.Parse(words[2], CultureInfo.InvariantCulture);
        }
        else if (verb == "key")
        {
            // If "key r" comes on two frames in a row, GetKeyDown is true only on the first: keys
            // is {r} and lastKeys is {}, then keys is {r} and lastKeys is {r}.
            Input.keys.Add(words[1]);
        }
        else if (verb == "enter" || verb == "exit")
        {
            var other = GameObject.Find(words[2]).GetComponent<Collider2D>();
            // The trigger message is sent before this frame's Update. Find returns null for an
            // unknown name, which throws.
            GameObject.Find(words[1]).SendMessage(verb == "enter" ? "OnTriggerEnter2D" : "OnTriggerExit2D", other);
        }
        foreach (var o in GameObject.scene.ToArray())
        {
            o.SendMessage("Update");
        }
        // Rolling keys into lastKeys after Update is what lets GetKeyDown tell a new press from a
        // held key.
        Input.lastKeys = Input.keys;
        Input.keys = new();
        // This loop reads the live list, so if Update reloaded the scene, the rebuilt objects are
        // printed. The ?. operator prints blanks for objects without a Rigidbody2D or
        // SpriteRenderer.
        foreach (var o in GameObject.scene)
        {
            Console.WriteLine($"{o.name}: velocity {o.GetComponent<Rigidbody2D>()?.velocity} colour {o.GetComponent<SpriteRenderer>()?.color} scale {o.transform.localScale}");
        }
    }
}
