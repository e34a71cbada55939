// Example host: does the engine's part for src/ through the stand-in, reading commands from standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

// Keyed by the name given to "new". An unknown name in any other command throws, and only that
// line is reported.
var objects = new Dictionary<string, GameObject>();
// Keyed by type and name, so one name gives one shared instance each time it is set.
var assets = new Dictionary<(Type, string), Object>();
// Objects already sent Start. HashSet.Add is true only the first time, which the filter in "run"
// relies on.
var started = new HashSet<GameObject>();
// Private members too, so "set" and "show" reach serialized private fields.
const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
string line;

while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0 || words[0].StartsWith("#"))
    {
        continue;
    }
    try
    {
        Run(words);
    }
    catch (Exception e)
    {
        Report(e);
    }
}

void Run(string[] words)
{
    switch (words[0])
    {
        case "new":
            var created = new GameObject(words[1]) { tag = words.ElementAtOrDefault(2) };
            created.AddComponent<Collider2D>();
            objects[words[1]] = created;
            break;
        case "add":
            objects[words[1]].AddComponent(TypeOf(words[2]));
            break;
        // The form is "set object Type member value", e.g. "set hero Rigidbody2D velocity 1,2".
        case "set":
            var target = Target(words);
            var setting = Member(words);
            if (setting is FieldInfo field)
            {
                field.SetValue(target, Parse(field.FieldType, words[4]));
            }
            else
            {
                var property = (PropertyInfo)setting;
                property.SetValue(target, Parse(property.PropertyType, words[4]));
            }
            break;
        case "hold":
            Input.Hold(Enum.Parse<KeyCode>(words[1]));
            break;
        case "release":
            Input.Release(Enum.Parse<KeyCode>(words[1]));
            break;
        case "run":
            // Each frame adds 0.02 s to Time.time, sends Start to newly active objects, then
            // FixedUpdate, then Update, and then clears the keys that went down. Active() is read
            // anew for each pass, so an object switched off in FixedUpdate gets no Update that
            // frame.
            for (int frame = int.Parse(words[1]); frame > 0; frame--)
            {
                Time.time += 0.02f;
                foreach (var go in Active().Where(started.Add))
                {
                    Send(go, "Start");
                }
                Active().ForEach(go => Send(go, "FixedUpdate"));
                Active().ForEach(go => Send(go, "Update"));
                Input.EndFrame();
            }
            break;
        case "touch":
            objects[words[1]].SendMessage("OnTriggerEnter2D", objects[words[2]].GetComponent<Collider2D>());
            break;
        case "hit":
            objects[words[1]].SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = objects[words[2]] });
            break;
        case "click":
            // DoNotWrapExceptions lets Report print the invoked method's own message rather than
            // that of a TargetInvocationException.
            TypeOf(words[2]).GetMethod(words[3]).Invoke(Target(words), BindingFlags.DoNotWrapExceptions, null, null, null);
            break;
        case "show":
            var member = Member(words);
            var shown = member is FieldInfo info ? info.GetValue(Target(words)) : ((PropertyInfo)member).GetValue(Target(words));
            // string is excluded because it is itself an IEnumerable of chars.
            var text = shown is IEnumerable entries and not string ? string.Join(", ", entries.Cast<object>()) : shown;
            Console.WriteLine($"{words[1]}.{words[2]}.{words[3]} = {text}");
            break;
        default:
            throw new InvalidOperationException("unknown command");
    }
}

// A copy, so objects switched on or off during a pass don't disturb the enumeration.
List<GameObject> Active() => objects.Values.Where(go => go.activeSelf).ToList();

// As the engine does, an exception in one component is written out and the frame goes on.
void Send(GameObject go, string message)
{
    try
    {
        go.SendMessage(message);
    }
    catch (Exception e)
    {
        Report(e);
    }
}

// line is the command being run, so each message names the command that caused it.
void Report(Exception e) => Console.WriteLine($"{line}: {e.Message}");

// A full name is looked up in Audiomanager's assembly first, then a simple name such as
// "Rigidbody2D" in GameObject's assembly.
Type TypeOf(string name) =>
    typeof(Audiomanager).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetTypes().FirstOrDefault(t => t.Name == name)
    ?? throw new ArgumentException("unknown type " + name);

// The type word "GameObject" means the object itself rather than one of its components.
object Target(string[] words) => words[2] == "GameObject" ? objects[words[1]] : objects[words[1]].GetComponent(TypeOf(words[2]))
    ?? throw new ArgumentException($"{words[1]} has no {words[2]}");

MemberInfo Member(string[] words) => TypeOf(words[2]).GetMember(words[3], Members).FirstOrDefault()
    ?? throw new ArgumentException("unknown member " + words[3]);

// A value as the inspector sets it: numbers, true or false, text, x,y[,z], another object or an asset by name.
object Parse(Type type, string text)
{
    // A piece that is not a number counts as 0, so "1,x" gives (1, 0).
    var numbers = text.Split(',').Select(n => float.TryParse(n, CultureInfo.InvariantCulture, out var f) ? f : 0).ToArray();
    if (type == typeof(Vector2) || type == typeof(Vector3))
    {
        // The third number is optional, so "1,2" becomes (1, 2, 0). Fewer than two numbers throws.
        var vector = new Vector3(numbers[0], numbers[1], numbers.ElementAtOrDefault(2));
        return type == typeof(Vector2) ? (Vector2)vector : vector;
    }
    if (type == typeof(GameObject))
    {
        return objects[text];
    }
    if (typeof(Component).IsAssignableFrom(type))
    {
        return objects[text].GetComponent(type);
    }
    // Other engine objects, such as clips or sprites, are made on first use, named after the text
    // and cached.
    if (typeof(Object).IsAssignableFrom(type))
    {
        if (!assets.TryGetValue((type, text), out var asset))
        {
            asset = assets[(type, text)] = (Object)Activator.CreateInstance(type);
            asset.name = text;
        }
        return asset;
    }
    // Anything else goes to Convert, e.g. "0.5" or "true", with a dot as the decimal mark in any
    // culture.
    return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
}
