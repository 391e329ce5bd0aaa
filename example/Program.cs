using System;
using UnityEngine;

/// <summary>
/// Plays the engine's part for the cube's scripts: builds in code the scene they expect, starts the
/// cube, prints what the materials of Body, Sword and Shield hold, then plays each argument "x,y"
/// as a left click at that screen point, 800 by 600 pixels from the bottom left.
/// </summary>
public static class Program {
	private const int MaxFrames = 100000;

	public static Cube_Script BuildScene()
	{
		GameObject cube = new GameObject();
		cube.AddComponent<NavMeshAgent>();
		cube.AddComponent<Animator>();
		Cube_Script script = cube.AddComponent<Cube_Script>();
		script.Body = Part();
		script.Sword = Part();
		script.Shield = Part();

		// Above and behind the cube, looking 14 degrees down: ground below y 430 on the screen, sky above.
		GameObject camera = new GameObject();
		camera.transform.position = new Vector3(0, 5, -10);
		camera.transform.forward = new Vector3(0, -1, 4);
		script.Cam3D = camera.AddComponent<Camera>();
		script.Cam3D.pixelWidth = 800;
		script.Cam3D.pixelHeight = 600;
		camera.AddComponent<Cam_Script>();
		return script;
	}

	private static Transform Part()
	{
		GameObject part = new GameObject();
		part.AddComponent<Renderer>();
		return part.transform;
	}

	/// <summary>Plays one frame; a click is a left press at that screen point in this frame.</summary>
	public static void Frame(Cube_Script cube, Vector3? click = null)
	{
		Input.buttonDownThisFrame = click.HasValue ? 0 : -1;
		if (click.HasValue)
			Input.mousePosition = click.Value;
		cube.gameObject.SendMessage("Update");
	}

	/// <summary>Plays frames until Walk is cleared, at most MaxFrames, and returns how many.</summary>
	public static int PlayUntilStopped(Cube_Script cube)
	{
		Animator anim = cube.GetComponent<Animator>();
		int frames = 0;
		while (anim.GetBool("Walk") && frames < MaxFrames)
		{
			Frame(cube);
			++frames;
		}
		return frames;
	}

	public static void Main(string[] args)
	{
		Cube_Script cube = BuildScene();
		cube.gameObject.SendMessage("Start");

		string[] names = { "Body", "Sword", "Shield" };
		Transform[] parts = { cube.Body, cube.Sword, cube.Shield };
		for (int i = 0; i < parts.Length; ++i)
		{
			Material material = parts[i].GetComponent<Renderer>().material;
			Texture2D texture = material.GetTexture("_PosTex");
			Console.WriteLine("{0}: _minScale {1}, _maxScale {2}, _PosTex {3}x{4}, first pixel {5}, last pixel {6}", names[i],
				material.GetFloat("_minScale"), material.GetFloat("_maxScale"), texture.width, texture.height,
				texture.GetPixel(0, 0), texture.GetPixel(texture.width - 1, texture.height - 1));
		}

		Animator anim = cube.GetComponent<Animator>();
		NavMeshAgent agent = cube.GetComponent<NavMeshAgent>();
		foreach (string arg in args)
		{
			string[] xy = arg.Split(',');
			Frame(cube, new Vector3(float.Parse(xy[0]), float.Parse(xy[1]), 0));
			if (!anim.GetBool("Walk"))
			{
				Console.WriteLine("click {0}: nothing hit; the cube stays at {1}", arg, cube.transform.position);
				continue;
			}
			Console.WriteLine("click {0}: destination {1}, Walk {2}", arg, agent.destination, anim.GetBool("Walk"));
			int frames = PlayUntilStopped(cube);
			Console.WriteLine("  the cube stands at {0} after {1} frames, Walk {2}", cube.transform.position, frames, anim.GetBool("Walk"));
		}
	}
}
