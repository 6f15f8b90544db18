// The host: runs the commands of standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Reads commands from standard input to drive the engine: load a level by index, send a message to
// a named active object, enter its trigger with a temporary collider of a given tag, or run
// frames. State prints after the first load and after each line; a failing line just prints its
// error.
Scenes.Register();
Application.LoadLevel(0);
Print();
string line;
while ((line = Console.ReadLine()) != null) {
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	try {
		switch (words[0]) {
			case "load": Application.LoadLevel(int.Parse(words[1])); break;
			case "click": Find(words[1]).SendMessage(words[2]); break;
			case "touch":
				var toucher = new GameObject("Toucher") { tag = words[2] };
				Find(words[1]).SendMessage("OnTriggerEnter", toucher.AddComponent<Collider>());
				UnityEngine.Object.Destroy(toucher);
				break;
			case "frames":
				// "frames 3 0.5" runs three half-second frames; the invariant culture keeps the
				// dot as the decimal mark whatever the machine's locale.
				for (int i = int.Parse(words[1]); i > 0; i--) Application.Frame(float.Parse(words[2], CultureInfo.InvariantCulture));
				break;
		}
	} catch (Exception e) {
		Console.WriteLine(e.Message);
	}
	Print();
}

static GameObject Find(string name) {
	return GameObject.Find(name) ?? throw new Exception("no active object " + name);
}

static void Print() {
	var objects = GameObject.ActiveObjects().Select(o => o.name + (o.GetComponent<Text>() is Text t ? " \"" + t.text + "\"" : ""));
	Console.WriteLine("level " + Application.loadedLevel + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture) + ": " + string.Join(", ", objects));
}
