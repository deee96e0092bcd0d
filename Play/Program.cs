/*
 * The start: registers the two scenes, loads the main one and runs the game from typed commands,
 * one a line, a frame of 1/60 s after each, printing what changed on screen: "+ path" for an
 * object shown, "- path" for one hidden, path: "text" for a changed text. The commands are in
 * README.md. End of input quits the game as a phone does, so it saves.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Session session = new Session(Console.Out);
		string line;
		while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
		{
			session.Do(line);
		}
		Application.Quit();
	}
}

public class Session
{
	public const float Step = 1f / 60f;

	readonly TextWriter output;
	List<GameObject> shown = new List<GameObject>();
	readonly Dictionary<Text, string> texts = new Dictionary<Text, string>();

	public Session(TextWriter output)
	{
		this.output = output;
		Engine.Reset();
		Scenes.Register();
		Application.LoadLevelAdditive(0);
		Engine.Frame(Step);
		Report();
	}

	public void Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		try
		{
			if (Run(words))
			{
				Engine.Frame(Step);
			}
		}
		catch (Exception e)
		{
			output.WriteLine("! " + e.GetType().Name + ": " + e.Message);
		}
		Report();
	}

	// Carries out one command; false when it ran its own frames.
	bool Run(string[] words)
	{
		string rest = string.Join(" ", words.Skip(1));
		switch (words[0])
		{
			case "tap":
				bool withNumber = words.Length > 3 && int.TryParse(words[^1], out _);
				int end = withNumber ? words.Length - 2 : words.Length - 1;
				Tap(Touch(string.Join(" ", words[1..end])), words[end], withNumber ? new object[] { int.Parse(words[^1]) } : new object[0]);
				return true;
			case "type":
				Touch(words[1]).GetComponent<InputField>().text = string.Join(" ", words.Skip(2));
				return true;
			case "scroll":
				GameObject bar = Touch(string.Join(" ", words[1..^1]));
				float value = float.Parse(words[^1], CultureInfo.InvariantCulture);
				if (bar.GetComponent<Scrollbar>() != null)
				{
					bar.GetComponent<Scrollbar>().value = value;
				}
				else
				{
					bar.GetComponent<Slider>().value = value;
				}
				return true;
			case "key":
				Engine.Press(Enum.Parse<KeyCode>(rest));
				return true;
			case "wait":
				for (float left = float.Parse(rest, CultureInfo.InvariantCulture); left > 0f && !Engine.HasQuit; left -= 1f)
				{
					Engine.Frame(Math.Min(1f, left));
				}
				return false;
			case "show":
				Show(Find(rest));
				return true;
			default:
				throw new ArgumentException("unknown command " + words[0]);
		}
	}

	static void Tap(GameObject target, string method, object[] args)
	{
		foreach (Component c in target.GetComponents<Component>())
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
			if (m != null && m.GetParameters().Length == args.Length)
			{
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
				return;
			}
		}
		throw new ArgumentException(Path(target) + " has no " + method);
	}

	// The object a finger can reach: shown, and not a control set to non-interactable.
	static GameObject Touch(string path)
	{
		GameObject target = Find(path);
		Selectable control = target.GetComponent<Selectable>();
		if (!target.activeInHierarchy || (control != null && !control.interactable))
		{
			throw new InvalidOperationException(Path(target) + " can't be touched now");
		}
		return target;
	}

	// The object with this path, or whose path ends with it; a shown one first.
	public static GameObject Find(string path)
	{
		List<GameObject> found = Engine.Objects.Where(o => Path(o) == path || Path(o).EndsWith("/" + path)).ToList();
		if (found.Count == 0)
		{
			throw new ArgumentException("no object " + path);
		}
		return found.FirstOrDefault(o => o.activeInHierarchy) ?? found[0];
	}

	public static string Path(GameObject o)
	{
		Transform parent = o.transform.parent;
		return parent == null ? o.name : Path(parent.gameObject) + "/" + o.name;
	}

	void Show(GameObject o)
	{
		Transform t = o.transform;
		string state = o.activeInHierarchy ? "shown" : "hidden";
		string content = o.GetComponent<Text>() != null ? ", text \"" + o.GetComponent<Text>().text + "\""
			: o.GetComponent<InputField>() != null ? ", text \"" + o.GetComponent<InputField>().text + "\""
			: o.GetComponent<Slider>() != null ? ", value " + o.GetComponent<Slider>().value
			: o.GetComponent<Scrollbar>() != null ? ", value " + o.GetComponent<Scrollbar>().value : "";
		output.WriteLine(Path(o) + ": " + state + ", position " + t.localPosition + ", scale " + t.localScale + ", rotation " + t.localEulerAngles + content);
	}

	// Prints what changed since the last report: an object shown or hidden (not its children with
	// it), and the texts that are on screen and read otherwise than last printed.
	void Report()
	{
		List<GameObject> now = Engine.Objects.Where(o => o.activeInHierarchy).ToList();
		var changed = new HashSet<GameObject>(shown);
		changed.SymmetricExceptWith(now);
		foreach (GameObject o in shown.Concat(now).Where(changed.Contains))
		{
			Transform parent = o.transform.parent;
			if (parent == null || !changed.Contains(parent.gameObject))
			{
				output.WriteLine((o.activeInHierarchy ? "+ " : "- ") + Path(o));
			}
		}
		shown = now;
		foreach (GameObject o in now)
		{
			Text text = o.GetComponent<Text>();
			if (text != null && text.text != (texts.TryGetValue(text, out string last) ? last : ""))
			{
				texts[text] = text.text;
				output.WriteLine(Path(o) + ": \"" + text.text + "\"");
			}
		}
	}
}
