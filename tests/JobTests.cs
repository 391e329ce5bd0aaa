using UnityEngine;
using Xunit;

public class JobTests {
	[Fact]
	public void StartHandsThePositionPassAndItsOneRangeToEachMaterial()
	{
		Cube_Script cube = Program.BuildScene();
		cube.gameObject.SendMessage("Start");

		// The shipped file's least value is the first pixel's x, -4.5, and its greatest the last
		// pixel's z, 5.5: every channel becomes (v + 4.5) / 10.
		foreach (Transform part in new[] { cube.Body, cube.Sword, cube.Shield })
		{
			Material material = part.GetComponent<Renderer>().material;
			Assert.Equal(-0.045f, material.GetFloat("_minScale"));
			Assert.Equal(0.055f, material.GetFloat("_maxScale"));
			Texture2D texture = material.GetTexture("_PosTex");
			Assert.Equal((4, 3), (texture.width, texture.height));
			Assert.Equal(new Color(0, 0.575f, 0.4f, 1), texture.GetPixel(0, 0));
			Assert.Equal(new Color(0.65f, 0.2f, 1, 1), texture.GetPixel(3, 2));
		}
	}

	[Fact]
	public void ClickOnTheGroundWalksThereAndClickOnTheSkyMovesNothing()
	{
		Cube_Script cube = Program.BuildScene();
		cube.gameObject.SendMessage("Start");
		Animator anim = cube.GetComponent<Animator>();
		NavMeshAgent agent = cube.GetComponent<NavMeshAgent>();

		// The camera at (0, 5, -10) looks along (0, -1, 4): the middle of the screen is the ground at (0, 0, 10).
		Program.Frame(cube, new Vector3(400, 300, 0));
		Assert.InRange(Vector3.Distance(new Vector3(0, 0, 10), agent.destination), 0, 1e-4f);
		Assert.True(anim.GetBool("Walk"));
		Program.Frame(cube);
		Assert.True(anim.GetBool("Walk"));
		Program.PlayUntilStopped(cube);
		Assert.Equal(agent.destination, cube.transform.position);
		Assert.False(anim.GetBool("Walk"));

		Vector3 stand = cube.transform.position;
		Program.Frame(cube, new Vector3(400, 590, 0));
		Program.Frame(cube);
		Assert.Equal(stand, agent.destination);
		Assert.Equal(stand, cube.transform.position);
		Assert.False(anim.GetBool("Walk"));

		// An agent that halts short of the point still ends the walk.
		agent.stoppingDistance = 0.5f;
		Program.Frame(cube, new Vector3(400, 200, 0));
		Program.PlayUntilStopped(cube);
		Assert.False(anim.GetBool("Walk"));
	}
}
