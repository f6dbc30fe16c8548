// Example host doing the engine's part. An input line is a frame of 0.5 s: Vertical=1 Horizontal=-1 Jump hit=Goal click=Start
using System;
using UnityEngine;

var blank = new Texture[] { new Texture2D(), new Texture2D() };
Build();
for (string line; (line = Console.ReadLine()) != null;)
{
	// Splitting on "click=" first lets the clicked button text contain spaces, such as "Restart
	// Level", while the words before it are parsed one by one.
	var click = line.Split("click=");
	GUI.clicked = click.Length > 1 ? click[1] : null;
	foreach (var word in click[0].Split(' '))
	{
		// A word without '=' counts as a button press, "hit=Name" makes Player and the named
		// object touch, and any other "Axis=value" sets that axis for this frame only.
		var pair = word.Split('=');
		if (pair.Length < 2)
			Input.buttonsDown.Add(word);
		else if (pair[0] == "hit")
			GameObject.Touch(Find("Player"), Find(pair[1]));
		else
			Input.axes[pair[0]] = float.Parse(pair[1]);
	}
	GameObject.Frame(0.5f);
	foreach (var o in GameObject.all)
		Console.WriteLine($"{o.name} {o.transform.position} {o.transform.eulerAngles} {o.rigidbody.velocity}");
	// Loading a level clears every object, so an empty list means a load just happened and the
	// scene for the new loadedLevel is built.
	if (GameObject.all.Count == 0)
		Build();
}

GameObject Find(string name) => GameObject.all.Find(o => o.name == name);

void Build()
{
	// Level 0 holds only the title screen; every other level gets the full playing scene.
	if (Application.loadedLevel == 0)
	{
		new GameObject("Title").AddComponent<GuiIntro>();
		return;
	}
	var player = new GameObject("Player") { tag = "Player" }.AddComponent<PlayerMovement>();
	var cam = new GameObject("Camera").AddComponent<ObjectFollow>();
	cam.Player = player.transform;
	cam.distance = new Vector3(0, 2, -5);
	cam.isCam = true;
	new GameObject("Bumper").AddComponent<CubeBumper>().textures = blank;
	new GameObject("Falling").AddComponent<CubeFalling>().textures = blank;
	new GameObject("Goal").AddComponent<Congratulation>();
	new GameObject("Menu").AddComponent<Replay>().level = Application.loadedLevel;
}
