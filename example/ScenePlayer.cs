using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the engine's part from a scene script: builds its scenes on the engine stand-in, plays its
/// lines (frames, contacts, touches, clicks, keys) and prints what the game shows. README.md has
/// the format.
/// </summary>
public class ScenePlayer
{
	/// <summary>
	/// Types are keyed by bare name, so scripts name components without a namespace; two public
	/// types of one name in these assemblies make ToDictionary throw when the class first loads.
	/// </summary>
	static readonly Dictionary<string, System.Type> types = typeof(GameObject).Assembly.GetTypes()
		.Concat(typeof(Scores).Assembly.GetTypes()).Where(t => t.IsPublic).ToDictionary(t => t.Name);

	/// <summary>
	/// Object lines of the last scene opened; null until the first scene line.
	/// </summary>
	List<string> defining;
	bool playing;
	/// <summary>
	/// Counts blank and # lines too, so reported numbers match the script's own lines.
	/// </summary>
	int lineNumber;

	/// <summary>Plays every line of a script.</summary>
	public void Run(string script)
	{
		// A line ending in \r from a CRLF script loses it to Trim in Line.
		foreach (string line in script.Split('\n')) Line(line);
	}

	/// <summary>Plays one line; one that cannot be read is printed with what was wrong.</summary>
	public void Line(string text)
	{
		lineNumber++;
		string line = text.Trim();
		if (line.Length == 0 || line.StartsWith("#")) return;
		try
		{
			Do(line);
		}
		catch (System.Exception e)
		{
			EngineHost.Output("line " + lineNumber + ": " + e.Message + ": " + line);
		}
	}

	void Do(string line)
	{
		string word = line.Split(' ')[0];
		string rest = line.Substring(word.Length).Trim();
		string[] args = rest.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		if (word == "scene")
		{
			// A fresh list per scene, captured by the loader, so later object lines still reach it
			// and every load builds the scene anew from the same lines.
			List<string> lines = defining = new List<string>();
			// The scene name is everything after the index and may hold spaces; a scene line with
			// no index throws here and is reported by Line.
			string name = rest.Substring(args[0].Length).Trim();
			EngineHost.AddScene(int.Parse(args[0]), name, () => Build(lines));
			playing = false;
			return;
		}
		// Between a scene line and play only object and prefab lines are accepted.
		if (!playing && word != "play")
		{
			if (defining == null || (word != "object" && word != "prefab")) throw new System.FormatException("not an object of a scene");
			// The script's line number travels with the line, since Build runs only when the scene
			// loads and must report errors against the script.
			defining.Add(lineNumber + " " + line);
			return;
		}
		switch (word)
		{
			case "play":
				int index;
				// An all-digit argument is always an index, so a scene named only by digits cannot
				// be loaded by name.
				if (int.TryParse(rest, out index)) EngineHost.LoadLevel(index);
				else EngineHost.LoadLevel(rest);
				playing = true;
				break;
			case "frame":
				// A bare frame runs one; frame 0 or a negative count runs none.
				for (int n = args.Length == 0 ? 1 : int.Parse(args[0]); n > 0; n--) EngineHost.Frame();
				break;
			case "collide": Contact(rest, EngineHost.Collide); break;
			case "enter": Contact(rest, EngineHost.Enter); break;
			case "exit": Contact(rest, EngineHost.Exit); break;
			case "touch":
				// Without a phase a touch begins.
				EngineHost.Touch(Number(args[0]), Number(args[1]), args.Length > 2 ? Parse<TouchPhase>(args[2]) : TouchPhase.Began);
				break;
			case "click": EngineHost.Click(rest); break;
			case "key": EngineHost.KeyUp(Parse<KeyCode>(rest)); break;
			case "button": EngineHost.ButtonDown(rest); break;
			case "axis": EngineHost.Axis(args[0], Number(args[1])); break;
			case "pref": PlayerPrefs.SetInt(args[0], int.Parse(args[1])); break;
			case "print": Print(); break;
			case "show": Show(Object(rest)); break;
			default: throw new System.FormatException("unknown line");
		}
	}

	static T Parse<T>(string name) where T : struct
	{
		T value;
		// Enum.TryParse also takes digits, even ones that name no member.
		if (!System.Enum.TryParse(name, out value)) throw new System.FormatException("no " + typeof(T).Name + " " + name);
		return value;
	}

	static float Number(string text)
	{
		// Invariant culture, so 0.5 reads the same on every machine.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static GameObject Object(string name)
	{
		GameObject g = EngineHost.Named(name);
		if (g == null) throw new System.ArgumentException("no object " + name);
		return g;
	}

	static void Contact(string text, System.Action<GameObject, GameObject> contact)
	{
		// The separator needs its spaces, so names may hold single spaces, as cub 1 does.
		string[] names = text.Split(" : ");
		if (names.Length != 2) throw new System.FormatException("expected A : B");
		contact(Object(names[0].Trim()), Object(names[1].Trim()));
	}

	/// <summary>Makes the scene's objects, then sets their members, so that names may point forward.</summary>
	void Build(List<string> lines)
	{
		Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
		List<System.Action> settings = new List<System.Action>();
		foreach (string numbered in lines)
		{
			string number = numbered.Split(' ')[0], line = numbered.Substring(number.Length + 1);
			try
			{
				// A bad line is reported and building goes on; an object made before its error
				// stays, with its earlier settings still queued.
				MakeObject(line, made, settings);
			}
			catch (System.Exception e)
			{
				EngineHost.Output("line " + number + ": " + e.Message + ": " + line);
			}
		}
		// Members are set only after every object exists, in script order, so a value may name an
		// object defined further down.
		foreach (System.Action set in settings) set();
	}

	void MakeObject(string line, Dictionary<string, GameObject> made, List<System.Action> settings)
	{
		int colon = line.IndexOf(" : ");
		string word = line.Split(' ')[0];
		string path = (colon < 0 ? line.Substring(word.Length) : line.Substring(word.Length, colon - word.Length)).Trim();
		int slash = path.LastIndexOf('/');
		GameObject parent = null;
		// A parent must be defined earlier, by its full path.
		if (slash >= 0 && !made.TryGetValue(path.Substring(0, slash), out parent)) throw new System.ArgumentException("no parent " + path.Substring(0, slash));
		GameObject g = EngineHost.Create(path.Substring(slash + 1), parent, word == "prefab");
		made[path] = g;
		// The full path always maps; a bare name keeps the first object that had it, so a later
		// namesake is reachable only by path.
		if (!made.ContainsKey(g.name)) made[g.name] = g;
		if (colon < 0) return;
		// Specs part at comma and space, so values written like 1,2,3 with no spaces stay in one
		// spec.
		foreach (string spec in line.Substring(colon + 3).Split(", "))
		{
			string typeName = spec.Trim().Split(' ')[0];
			object target;
			// GameObject and Transform set members of what the object already has rather than
			// adding a component.
			if (typeName == "GameObject") target = g;
			else if (typeName == "Transform") target = g.transform;
			else
			{
				System.Type type;
				if (!types.TryGetValue(typeName, out type) || !typeof(Component).IsAssignableFrom(type)) throw new System.ArgumentException("no component " + typeName);
				// AddComponent runs Awake at once, before any member below is set.
				target = g.AddComponent(type);
			}
			string members = spec.Trim().Substring(typeName.Length);
			// A value runs lazily up to the next " name=" or the end, so "a=1 2 b=3" gives a "1 2"
			// and b "3".
			foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(members, @"(\w+)=(.*?)(?=\s+\w+=|$)"))
			{
				string member = m.Groups[1].Value, value = m.Groups[2].Value.Trim();
				settings.Add(() =>
				{
					try
					{
						Set(target, member, value, made);
					}
					catch (System.Exception e)
					{
						// These errors name the object's path, as the line number is gone by now.
						EngineHost.Output("scene object " + path + ": " + member + "=" + value + ": " + e.Message);
					}
				});
			}
		}
	}

	static void Set(object target, string member, string value, Dictionary<string, GameObject> made)
	{
		System.Type type = target.GetType();
		// Public instance members only; a field wins over a property of the same name.
		FieldInfo field = type.GetField(member);
		PropertyInfo property = type.GetProperty(member);
		if (field != null) field.SetValue(target, Value(field.FieldType, value, made));
		else if (property != null && property.CanWrite) property.SetValue(target, Value(property.PropertyType, value, made));
		else throw new System.ArgumentException("no member " + member + " on " + type.Name);
	}

	/// <summary>Reads a value by the member's type: numbers, true/false, vectors, rects and object names.</summary>
	static object Value(System.Type type, string text, Dictionary<string, GameObject> made)
	{
		if (type.IsArray)
		{
			// Items part at every comma, so an array holds single-number or name items, not
			// vectors.
			string[] items = text.Split(',');
			System.Array array = System.Array.CreateInstance(type.GetElementType(), items.Length);
			for (int i = 0; i < items.Length; i++) array.SetValue(Value(type.GetElementType(), items[i].Trim(), made), i);
			return array;
		}
		if (type == typeof(string)) return text;
		if (type == typeof(int)) return int.Parse(text);
		if (type == typeof(float)) return Number(text);
		if (type == typeof(bool)) return bool.Parse(text);
		// A layer mask is read as its number, not a layer name.
		if (type == typeof(LayerMask)) return (LayerMask)int.Parse(text);
		if (type.IsEnum) return System.Enum.Parse(type, text);
		// Numbers are read only for value types; a reference type goes straight to the object
		// lookup below.
		float[] n = type.IsValueType ? text.Split(',').Select(Number).ToArray() : null;
		if (type == typeof(Vector2)) return new Vector2(n[0], n[1]);
		// A Vector3 may omit z: "1,2" gives (1, 2, 0).
		if (type == typeof(Vector3)) return new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0);
		if (type == typeof(Quaternion)) return Quaternion.Euler(n[0], n[1], n[2]);
		if (type == typeof(Rect)) return new Rect(n[0], n[1], n[2], n[3]);
		GameObject g;
		// Only objects of the scene being built are found, by full path or first bare name.
		if (!made.TryGetValue(text, out g)) throw new System.ArgumentException("no object " + text);
		if (type == typeof(GameObject)) return g;
		// Takes the first component of the member's type in the order added, the Transform first.
		Component c = g.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType);
		if (c == null) throw new System.ArgumentException(text + " has no " + type.Name);
		return c;
	}

	static void Print()
	{
		EngineHost.Output("-- level " + Application.loadedLevel + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		EngineHost.Output("prefs: " + string.Join(", ", EngineHost.Prefs.Select(p => p.Key + "=" + p.Value)));
		EngineHost.Output("screen: " + string.Join(" | ", EngineHost.Shown));
		EngineHost.Output("objects: " + string.Join(", ", EngineHost.Objects.Select(g => g.name)));
	}

	static void Show(GameObject g)
	{
		Rigidbody2D body = g.GetComponent<Rigidbody2D>();
		EngineHost.Output(g.name + " at " + g.transform.position + (body == null ? "" : ", velocity " + body.velocity));
		foreach (Component c in g.GetComponents<Component>())
		{
			// Its position is already shown on the heading line.
			if (c is Transform) continue;
			System.Type type = c.GetType();
			// Members declared on the base classes are left out; enabled is added back below for
			// behaviours.
			IEnumerable<string> members = type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !bases.Contains(f.DeclaringType))
				.Select(f => f.Name + "=" + Text(f.GetValue(c)))
				.Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
					.Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && !bases.Contains(p.DeclaringType))
					.Select(p => p.Name + "=" + Text(p.GetValue(c))));
			if (c is Behaviour) members = members.Append("enabled=" + Text(((Behaviour)c).enabled));
			EngineHost.Output("  " + type.Name + ": " + string.Join(" ", members));
		}
	}

	/// <summary>The stand-in's base classes, whose members every component shares.</summary>
	static readonly System.Type[] bases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

	static string Text(object value)
	{
		if (value == null) return "none";
		// A component without an object prints its type name, since its name would be read through
		// its object.
		if (value is Component) return ((Component)value).gameObject == null ? value.GetType().Name : ((Component)value).name;
		if (value is System.Array) return string.Join(",", ((System.Array)value).Cast<object>().Select(Text));
		return System.Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
