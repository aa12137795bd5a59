// The start: plays the engine's part. Builds the menu scene, activates it, runs one second, then reads
// commands from standard input, one a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The size comes from the first two arguments only when there are at least two: "800 600" sets
// 800×600, while a single argument is ignored and 1280×720 stays.
Screen.SetResolution(args.Length > 1 ? int.Parse(args[0]) : 1280, args.Length > 1 ? int.Parse(args[1]) : 720, true);
MenuScene.Build().Activate();
// One second is 30 frames, so each active behaviour gets Start and its first Updates before any
// command.
PlayerLoop.Run(1f);
string line;
while ((line = Console.ReadLine()) != null)
{
	// A failing command prints its message and the loop reads the next line; end of input ends the
	// program.
	try
	{
		Execute(line.Trim());
	}
	catch (Exception e)
	{
		Console.WriteLine("error: " + e.Message);
	}
}

static void Execute(string line)
{
	// At most two parts: "Storepage.Obj = null" gives "Storepage.Obj" and "= null".
	string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		return;
	if (line == "show")
	{
		foreach (GameObject root in PlayerLoop.Objects.Where(o => o.transform.parent == null).ToArray())
			Show(root.transform, "");
		return;
	}
	if (words[0] == "wait" && words.Length == 2)
	{
		PlayerLoop.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
		return;
	}
	string[] names = words[0].Split('.');
	Assembly game = typeof(MonoBehaviour).Assembly;
	// Names are looked up in the assembly holding MonoBehaviour, first as given and then with
	// UnityEngine. prefixed, so "PlayerPrefs.DeleteAll" finds UnityEngine.PlayerPrefs.
	Type type = names.Length == 2 ? game.GetType(names[0]) ?? game.GetType("UnityEngine." + names[0]) : null;
	if (type == null)
		throw new Exception("unknown command or type: " + line);
	string rest = words.Length > 1 ? words[1] : "";
	const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
	if (rest.StartsWith("= "))
	{
		// GetField without flags finds public fields only; an instance field is set on Target's
		// component, and no frames run after an assignment.
		FieldInfo field = type.GetField(names[1]) ?? throw new Exception("unknown field: " + words[0]);
		field.SetValue(field.IsStatic ? null : Target(type), Value(rest.Substring(2).Trim(), field.FieldType));
		return;
	}
	string[] arguments = rest.Length == 0 ? new string[0] : rest.Split(' ');
	MethodInfo[] methods = type.GetMethods(all).Where(m => m.Name == names[1]).ToArray();
	// An overload with as many parameters as words wins; otherwise a one-parameter method gets the
	// whole rest as one string, so "X.M a b" passes "a b" and a bare "X.M" passes "".
	MethodInfo method = methods.FirstOrDefault(m => m.GetParameters().Length == arguments.Length)
		?? methods.FirstOrDefault(m => m.GetParameters().Length == 1)
		?? throw new Exception("unknown method: " + words[0] + " with " + arguments.Length + " arguments");
	ParameterInfo[] parameters = method.GetParameters();
	if (parameters.Length == 1)
		arguments = new[] { rest };
	object[] values = parameters.Select((p, i) => Value(arguments[i], p.ParameterType)).ToArray();
	// DoNotWrapExceptions lets the method's own exception reach the loop's catch, so its message
	// is printed instead of TargetInvocationException's.
	object result = method.Invoke(method.IsStatic ? null : Target(type), BindingFlags.DoNotWrapExceptions, null, values, null);
	if (method.ReturnType != typeof(void))
		Console.WriteLine(result);
	PlayerLoop.Run(1f);
}

// The scene's component of that type, on an active object or not; the newest where there are several.
static object Target(Type type)
{
	return PlayerLoop.Objects.Select(o => o.GetComponent(type)).LastOrDefault(c => c != null)
		?? throw new Exception("no " + type.Name + " in the scene");
}

static object Value(string text, Type type)
{
	// The text "null" becomes null only for reference types. A Collider parameter gets a new
	// object named by the text, and that object joins the scene's list. Enums parse by name, and
	// the rest convert invariantly, so "1.5" becomes 1.5.
	if (text == "null" && !type.IsValueType)
		return null;
	if (type == typeof(Collider))
		return new GameObject(text).AddComponent<Collider>();
	if (type.IsEnum)
		return Enum.Parse(type, text);
	return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
}

// Prints one line per object with its x and the state of any Text, Button, AudioSource or Camera
// on it; children are indented two more spaces.
static void Show(Transform transform, string indent)
{
	GameObject go = transform.gameObject;
	Text text = go.GetComponent<Text>();
	Button button = go.GetComponent<Button>();
	AudioSource audio = go.GetComponent<AudioSource>();
	Camera camera = go.GetComponent<Camera>();
	Console.WriteLine(indent + go.name + (go.activeSelf ? "" : " (inactive)") + " x=" + transform.localPosition.x
		+ (text ? " text=\"" + text.text + "\"" : "")
		+ (button ? " interactable=" + button.interactable : "")
		+ (audio ? " mute=" + audio.mute : "")
		+ (camera ? " enabled=" + camera.enabled : ""));
	foreach (Transform child in transform)
		Show(child, indent + "  ");
}
