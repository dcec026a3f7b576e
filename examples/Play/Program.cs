// The host's part, in place of Unity and the device: it puts the game's scripts and the engine stand-in's
// components on objects, runs frames and passes in what a player does. Commands, one a line, come from the
// file named on the command line or from standard input; the README lists them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Invariant culture makes float.Parse and every formatted number use '.', so a script line such as
// "wait 0.5" reads the same on any machine.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var prefabs = new Dictionary<string, GameObject>();
// The first command-line argument names a command file; without one, commands come from standard
// input.
var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
string line;
// Reading stops at the end of input or once Application.Quit has set Engine.Quitted, so any
// commands after a quit are skipped.
while (!Engine.Quitted && (line = input.ReadLine()) != null)
{
    // Everything from the first '#' on is a comment, even inside a "type" or "set" value: "frame 3
    // # settle" becomes "frame 3".
    string text = line.Split('#')[0].Trim();
    if (text.Length == 0) continue;
    string[] word = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        // The second argument is the line after the command word, with its inner spacing kept:
        // "type hello  world" passes "hello  world".
        Do(word, text.Substring(word[0].Length).Trim());
    }
    catch (Exception e)
    {
        // ArgumentException, including its subclasses, carries this host's own usage messages and
        // prints bare. Any other failure, such as a bad number or a missing word, prints with its
        // type name in front, and the next line still runs.
        Console.WriteLine(e is ArgumentException ? e.Message : e.GetType().Name + ": " + e.Message);
    }
}
// Saving at the end writes the "pref" commands and the game's own PlayerPrefs writes to the prefs
// file.
PlayerPrefs.Save();

void Do(string[] word, string rest)
{
    switch (word[0])
    {
        case "object":
        case "prefab":
            // An "object" joins the scene. A "prefab" stays off it and is kept here by name so Obj
            // can still reach it; reusing a name replaces the earlier prefab.
            var made = word[0] == "object" ? new GameObject(word[1]) : prefabs[word[1]] = Engine.Prefab(word[1]);
            // Components are added in the order given. On a scene object they wake and start on
            // the next frame.
            foreach (var name in word.Skip(2)) made.AddComponent(TypeOf(name));
            break;
        case "set":
            // For example, "set Player.Ship.speed 3.5" splits into object Player, component Ship
            // and member speed.
            var path = word[1].Split('.');
            if (path.Length != 3) throw new ArgumentException("set takes NAME.Type.field VALUE");
            var target = Obj(path[0]).GetComponent(TypeOf(path[1])) ?? throw new ArgumentException($"{path[0]} has no {path[1]}");
            // The value is taken from the line rather than from the words, so it may hold spaces:
            // "set Menu.Title.text Hello there".
            string value = rest.Substring(word[1].Length).Trim();
            // A public field is tried first, then a property with a public setter; a read-only
            // property counts as unknown.
            var field = target.GetType().GetField(path[2]);
            var property = target.GetType().GetProperty(path[2]);
            if (field != null) field.SetValue(target, Parse(value, field.FieldType));
            else if (property?.GetSetMethod() != null) property.SetValue(target, Parse(value, property.PropertyType));
            else throw new ArgumentException("unknown field " + word[1]);
            break;
        case "pref":
            PlayerPrefs.SetInt(word[1], int.Parse(word[2]));
            break;
        case "frame":
            // With no count, one frame runs; "frame 5" runs five. Only what the last of them drew
            // is printed.
            for (int n = word.Length > 1 ? int.Parse(word[1]) : 1; n > 0; n--) Engine.Step();
            foreach (var (kind, r, shown) in Engine.Drawn)
                Console.WriteLine($"{kind} ({r.x:0.#}, {r.y:0.#}, {r.width:0.#}, {r.height:0.#}) {shown}");
            break;
        case "wait":
            // Engine.Run rounds seconds to whole frames of Delta, so "wait 1" runs 50 frames.
            Engine.Run(float.Parse(word[1]));
            break;
        case "click":
            // Two numbers are a point in GUI pixels from the top-left; anything else is a drawn
            // label. A label made of two numbers is therefore taken as a point. The click acts on
            // the next frame.
            if (word.Length == 3 && float.TryParse(word[1], out var x) && float.TryParse(word[2], out var y)) Engine.Click(x, y);
            else if (!Engine.Click(rest)) throw new ArgumentException("nothing drawn is labelled " + rest);
            break;
        case "touch":
            Engine.Touch(float.Parse(word[1]), float.Parse(word[2]));
            break;
        case "key":
            Engine.KeyDown(word[1]);
            break;
        case "hold":
            Engine.SetKey(word[1], true);
            // The key counts as held for the whole wait and is released after it.
            Engine.Run(float.Parse(word[2]));
            Engine.SetKey(word[1], false);
            break;
        case "type":
            Engine.Type(rest);
            break;
        case "hit":
            Engine.Contact(Obj(word[1]), Obj(word[2]));
            break;
        // This guarded case has to come before the bare "show" below, or "show NAME" would print
        // the global state.
        case "show" when word.Length > 1:
            Show(Obj(word[1]));
            break;
        case "show":
            Console.WriteLine($"level {Application.loadedLevelName}, time {Time.time:0.##}, timeScale {Time.timeScale}, "
                + $"gravity {Physics.gravity}, quality {QualitySettings.currentLevel}");
            // Ordinal sorting gives the same order of prefs on every run.
            foreach (var pair in Engine.Prefs.OrderBy(p => p.Key, StringComparer.Ordinal)) Console.WriteLine($"{pair.Key} {pair.Value}");
            break;
        default:
            throw new ArgumentException("unknown command " + word[0]);
    }
}

// A live scene object wins over a prefab of the same name.
GameObject Obj(string name) =>
    GameObject.Find(name) ?? (prefabs.TryGetValue(name, out var prefab) ? prefab : throw new ArgumentException("unknown object " + name));

Type TypeOf(string name)
{
    var type = typeof(GameObject).Assembly.GetType("UnityEngine." + name) ?? typeof(LanguageSelect).Assembly.GetType(name);
    return type != null && typeof(Component).IsAssignableFrom(type) ? type : throw new ArgumentException("unknown type " + name);
}

object Parse(string value, Type type)
{
    if (type == typeof(int)) return int.Parse(value);
    if (type == typeof(float)) return float.Parse(value);
    if (type == typeof(bool)) return bool.Parse(value);
    if (type == typeof(string)) return value;
    if (type == typeof(Vector3))
    {
        // Parts are comma-separated, as in "1,2,3". Fewer than three parts throw
        // IndexOutOfRangeException, and extra parts are ignored.
        var v = value.Split(',').Select(float.Parse).ToArray();
        return new Vector3(v[0], v[1], v[2]);
    }
    if (type == typeof(GameObject)) return Obj(value);
    // This gives null when the named object has no Camera.
    if (type == typeof(Camera)) return Obj(value).GetComponent<Camera>();
    // A texture, material or font is a blank placeholder named by the value; any other type cannot
    // be set.
    return Engine.Placeholder(type, value) ?? throw new ArgumentException("can't set a " + type.Name);
}

void Show(GameObject obj)
{
    Console.WriteLine(obj.name);
    foreach (var c in Engine.Components(obj))
    {
        // Members declared on Component and Object (gameObject, transform, name) are left out, so
        // each line shows only the component's own state.
        var members = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => (f.Name, f.GetValue(c)))
            .Concat(c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.DeclaringType != typeof(Component) && p.DeclaringType != typeof(UnityEngine.Object))
                .Select(p => (p.Name, p.GetValue(c))));
        Console.WriteLine($"  {c.GetType().Name}: " + string.Join(", ", members.Select(m => m.Name + " " + Format(m.Item2))));
    }
}

// Engine objects print by name and null prints as "none". JointMotor is spelled out because a
// struct's default ToString gives only its type name.
string Format(object value) => value switch
{
    null => "none",
    UnityEngine.Object o => o.name,
    JointMotor motor => "targetVelocity " + motor.targetVelocity,
    _ => value.ToString(),
};
