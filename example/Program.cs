using System;
using UnityEngine;

/// <summary>
/// Plays the engine's part for the cube's scripts: builds in code the scene they expect, starts the
/// cube and prints what the materials of Body, Sword and Shield hold.
/// </summary>
public static class Program {
	public static Cube_Script BuildScene()
	{
		GameObject cube = new GameObject();
		cube.AddComponent<NavMeshAgent>();
		cube.AddComponent<Animator>();
		Cube_Script script = cube.AddComponent<Cube_Script>();
		script.Body = Part();
		script.Sword = Part();
		script.Shield = Part();

		GameObject camera = new GameObject();
		script.Cam3D = camera.AddComponent<Camera>();
		camera.AddComponent<Cam_Script>();
		return script;
	}

	private static Transform Part()
	{
		GameObject part = new GameObject();
		part.AddComponent<Renderer>();
		return part.transform;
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
	}
}
