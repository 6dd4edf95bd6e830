// Stands in for the parts of Unity, Kerbal Space Program and the hull camera mod that the module calls; it is not the game.
global using Quaternion = System.Numerics.Quaternion;
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace KSP.UI.Screens { }
namespace Expansions.Serenity { }

namespace UnityEngine
{
	static class Vector3Extensions
	{
		extension(Vector3)
		{
			public static Vector3 right => Vector3.UnitX;
		}
	}

	class Transform
	{
		public Quaternion localRotation = Quaternion.Identity;
		public Transform transform => this;
		public Vector3 forward => Vector3.Transform(Vector3.UnitZ, localRotation);

		// Turns about a world axis by radians.
		public void RotateAround(Vector3 axis, float angle)
		{
			localRotation = Quaternion.CreateFromAxisAngle(axis, angle) * localRotation;
		}

		// Turns by Euler angles in degrees about its own axes.
		public void Rotate(Vector3 eulers)
		{
			Vector3 radians = eulers * MathF.PI / 180;
			localRotation *= Quaternion.CreateFromYawPitchRoll(radians.Y, radians.X, radians.Z);
		}
	}

	// What is held this frame: a key or button by name, an axis by name and value.
	static class Input
	{
		public static Dictionary<string, float> held = new();
		public static bool GetKey(string name) => held.ContainsKey(name);
		public static bool GetMouseButton(int button) => GetKey("mouse " + button);
		public static float GetAxis(string name) => held.GetValueOrDefault(name);
	}

	static class Mathf
	{
		public const float Rad2Deg = 57.29578f;
	}

	static class Time
	{
		public static float deltaTime = 1 / 60f;
	}
}

class KSPField : Attribute { }

class Vessel { }

class Part
{
	public Transform transform = new();
	public Dictionary<string, Transform> model = new();
	public List<PartModule> Modules = new();
	public Transform FindModelTransform(string name) => model.GetValueOrDefault(name);
}

class PartModule
{
	public enum StartState { None, Flying }
	public Part part;
	public Vessel vessel;
	public virtual void OnStart(StartState state) { }
	public virtual void OnUpdate() { }
	public static void print(object message) => Console.WriteLine(message);
}

class MuMechModuleHullCamera : PartModule
{
	public bool camActive;
}

static class HighLogic
{
	public static bool LoadedSceneIsFlight;
}

static class TimeWarp
{
	public static float deltaTime => Time.deltaTime;
}

record KeyBinding(string primary);

record AxisBinding(string name)
{
	public float GetAxis() => Input.GetAxis(name);
}

static class GameSettings
{
	public static KeyBinding CAMERA_ORBIT_LEFT = new("left"), CAMERA_ORBIT_RIGHT = new("right"), CAMERA_ORBIT_UP = new("up"), CAMERA_ORBIT_DOWN = new("down"), CAMERA_RESET = new("home");
	public static AxisBinding AXIS_CAMERA_HDG = new("Camera Heading"), AXIS_CAMERA_PITCH = new("Camera Pitch");
}
