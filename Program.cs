// Plays the game's part.
using System;
using LorriTo;
using UnityEngine;

// One Flight serves every input line, so spinner state carries over from earlier frames.
var flight = new Flight();
string line;
while ((line = Console.ReadLine()) != null)
	Console.WriteLine(flight.Frame(line));

class Flight
{
	public MuMechModuleHullCamera camera = new() { camActive = true };
	public Cameraballspinner spinner = new() { part = new(), vessel = new() };

	public Flight()
	{
		// OnStart is called last, after the scene flag, the Cameraball model and the camera module
		// are in place.
		HighLogic.LoadedSceneIsFlight = true;
		spinner.part.model["Cameraball"] = new();
		spinner.part.Modules.Add(camera);
		spinner.OnStart(PartModule.StartState.Flying);
	}

	public Quaternion Frame(string line)
	{
		// Clearing first means each line must list every held input; anything left out counts as
		// released.
		Input.held.Clear();
		foreach (string input in line.Split(',', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] pair = input.Split('=');
			// A bare name such as "left" stores 1, while "Mouse X=2" stores 2; float.Parse throws
			// on a value that isn't a number.
			Input.held[pair[0]] = pair.Length > 1 ? float.Parse(pair[1]) : 1;
		}
		spinner.OnUpdate();
		return spinner.RotorParent.localRotation;
	}
}
