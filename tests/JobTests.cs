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
}
