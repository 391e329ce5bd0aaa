// Stands in for the Unity engine: textures, materials and renderers keep what is set on them; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine {
	public enum TextureFormat { RGBAHalf }

	public enum FilterMode { Point }

	public class Texture2D : Object {
		private readonly Color[] pixels;
		public readonly int width, height;
		public int anisoLevel;
		public FilterMode filterMode;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public void SetPixel(int x, int y, Color color)
		{
			pixels[y * width + x] = color;
		}

		public Color GetPixel(int x, int y)
		{
			return pixels[y * width + x];
		}

		/// <summary>There is no GPU copy to upload to: the pixels set are the texture.</summary>
		public void Apply()
		{
		}
	}

	public class Material : Object {
		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		private readonly Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { return floats.GetValueOrDefault(name); }
		public void SetTexture(string name, Texture2D value) { textures[name] = value; }
		public Texture2D GetTexture(string name) { return textures.GetValueOrDefault(name); }
	}

	public class Renderer : Component {
		public Material material = new Material();
	}
}
