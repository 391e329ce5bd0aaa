/*
 * Loads a grid of world-space positions from a text resource into a half-float texture, with one
 * texel per point and x, y, z in red, green and blue. It then finds one minimum and one maximum
 * across all three channels and rescales every channel into 0..1 with that range. Initialize runs
 * these steps in that order and leaves the texture and its range in public static fields. A
 * parallel binary loader fills a second texture but computes no range.
 */
using UnityEngine;
using System.IO;
using System;

public static class TextureManager {
	public static Texture2D texWorldPositionFromBin;
	public static Texture2D texWorldPositionFromTxt;
	
	public static int iSizeX_bin = 0;
	public static int iSizeY_bin = 0;
	
	public static int iSizeX_txt = 0;
	public static int iSizeY_txt = 0;
	
	private static readonly string sPosDataFileNameBin = "C4D_Pos_Exp_positionpass_1_bin";
	private static readonly string sPosDataFileNameTxt = "C4D_Pos_Exp_positionpass_1_txt";
	
	public static float fTexMinValueBin = float.MaxValue;
	public static float fTexMaxValueBin = float.MinValue;
	
	/// <summary>
	/// These start at float.MaxValue and float.MinValue until Initialize overwrites them through
	/// the out parameters.
	/// </summary>
	public static float fTexMinValueTxt = float.MaxValue;
	public static float fTexMaxValueTxt = float.MinValue;
	public static void Initialize()
	{
		Debug.Log("TextureManager::Initialize() - " + Time.realtimeSinceStartup);
		LoadPositionTextureDataFromTxt();

		GetDepthTextureMinMax(ref texWorldPositionFromTxt, out fTexMinValueTxt, out fTexMaxValueTxt);

		ScaleDepthTexture(ref texWorldPositionFromTxt, fTexMinValueTxt, fTexMaxValueTxt);
	}

	private static void CreatePositionTextureFromBin(int iSizeX, int iSizeY)
	{
		Debug.Log("TextureManager::CreatePositionTextureFromBin() - " + Time.realtimeSinceStartup);
		// RGBAHalf stores each channel as a 16-bit float, so coordinates keep only half precision.
		// With no mipmaps and point filtering, a sample returns that texel's own value rather than
		// a blend.
		texWorldPositionFromBin = new Texture2D(iSizeX, iSizeY, TextureFormat.RGBAHalf, false);
		texWorldPositionFromBin.anisoLevel = 0;
		texWorldPositionFromBin.filterMode = FilterMode.Point;
	}

	private static void CreatePositionTextureFromTxt(int iSizeX, int iSizeY)
	{
		Debug.Log("TextureManager::CreatePositionTextureFromTxt() - " + Time.realtimeSinceStartup);
		texWorldPositionFromTxt = new Texture2D(iSizeX, iSizeY, TextureFormat.RGBAHalf, false);
		texWorldPositionFromTxt.anisoLevel = 0;
		texWorldPositionFromTxt.filterMode = FilterMode.Point;
	}

	//LOAD WORLDPOS FILE
	private static void LoadPositionTextureDataFromBin()
	{
		Debug.Log("TextureManager::LoadPositionTextureDataFromBin() - " + Time.realtimeSinceStartup);
		// The binary layout is two little-endian Int32 values for width and height, then three
		// Singles per texel, row by row from y = 0, with x varying fastest.
		TextAsset textAsset = Resources.Load(sPosDataFileNameBin) as TextAsset;
		
		Stream stream = new MemoryStream(textAsset.bytes);
		BinaryReader binaryReader = new BinaryReader(stream);
		iSizeX_bin = binaryReader.ReadInt32();
		iSizeY_bin = binaryReader.ReadInt32();
		
		CreatePositionTextureFromBin(iSizeX_bin, iSizeY_bin);

		for (int i = 0; i < iSizeY_bin; ++i)
		{
			for (int j = 0; j < iSizeX_bin; ++j)
			{
				float x_pos = binaryReader.ReadSingle();
				float y_pos = binaryReader.ReadSingle();
				float z_pos = binaryReader.ReadSingle();
				
				Color kWorldPosColor = new Color(x_pos, y_pos, z_pos, 1.0f);
				texWorldPositionFromBin.SetPixel(j, i, kWorldPosColor);
			}
		}
	}
	private static void LoadPositionTextureDataFromTxt()
	{
		Debug.Log("TextureManager::LoadPositionTextureDataFromTxt() - " + Time.realtimeSinceStartup);
		TextAsset textAsset = Resources.Load(sPosDataFileNameTxt) as TextAsset;
		string TextFile = textAsset.text;
        string[] Lines = TextFile.Split('\n');
        string[] Words = Lines[0].Split(';');
        
		iSizeX_txt = int.Parse(Words[0]);
		iSizeY_txt = int.Parse(Words[1]);
		
		CreatePositionTextureFromTxt(iSizeX_txt, iSizeY_txt);
        
        int k = 1;
		for (int i = 0; i < iSizeY_txt; ++i)
		{
			for (int j = 0; j < iSizeX_txt; ++j)
			{
				string[] _Words = Lines[k].Split(';');
				
				float x_pos = float.Parse(_Words[0]);
				float y_pos = float.Parse(_Words[1]);
				float z_pos = float.Parse(_Words[2]);
				
				Color kWorldPosColor = new Color(x_pos, y_pos, z_pos, 1.0f);
				texWorldPositionFromTxt.SetPixel(j, i, kWorldPosColor);
				
				k += 1;
			}
		}
	}

	/// <summary>
	/// Red, green and blue share one minimum and maximum, and alpha is ignored; positions spanning
	/// -2 to 6 on any axis give min -2 and max 6.
	/// </summary>
	private static void GetDepthTextureMinMax(ref Texture2D texDepthPosition, out float fTexMinValue, out float fTexMaxValue)
	{
		Debug.Log("TextureManager::GetDepthTextureMinMax() - " + Time.realtimeSinceStartup);
		fTexMinValue = float.MaxValue;
		fTexMaxValue = float.MinValue;
		
		int iSizeX = texDepthPosition.width;
		int iSizeY = texDepthPosition.height;
		
		for (int i = 0; i < iSizeY; ++i)
		{
			for (int j = 0; j < iSizeX; ++j)
			{
				Color kPixel = texDepthPosition.GetPixel(j, i);
				
				if (kPixel.r < fTexMinValue)
					fTexMinValue = kPixel.r;
				if (kPixel.r > fTexMaxValue)
					fTexMaxValue = kPixel.r;
				
				if (kPixel.g < fTexMinValue)
					fTexMinValue = kPixel.g;
				if (kPixel.g > fTexMaxValue)
					fTexMaxValue = kPixel.g;
				
				if (kPixel.b < fTexMinValue)
					fTexMinValue = kPixel.b;
				if (kPixel.b > fTexMaxValue)
					fTexMaxValue = kPixel.b;
			}
		}
	}

	private static void ScaleDepthTexture(ref Texture2D texDepthPosition, float fTexMinValue, float fTexMaxValue)
	{
		Debug.Log("TextureManager::ScaleDepthTexture() - " + Time.realtimeSinceStartup);
		// A single range keeps the proportions between axes. With min -2 and max 6 the range is 8,
		// so a coordinate of 2 becomes (2 + 2) / 8 = 0.5.
		float fTexRangeValue = (fTexMaxValue - fTexMinValue);	
		
		int iSizeX = texDepthPosition.width;
		int iSizeY = texDepthPosition.height;
		
		for (int i = 0; i < iSizeY; ++i)
		{
			for (int j = 0; j < iSizeX; ++j)
			{
				Color kPixel = texDepthPosition.GetPixel(j, i);
				
				kPixel.r = (kPixel.r - fTexMinValue) / fTexRangeValue;
				kPixel.g = (kPixel.g - fTexMinValue) / fTexRangeValue;
				kPixel.b = (kPixel.b - fTexMinValue) / fTexRangeValue;
				
				texDepthPosition.SetPixel(j, i, kPixel);
			}
		}
		
		// This is the only Apply in the load and scale path, so it pushes both the loaded and the
		// rescaled pixels to the GPU.
		texDepthPosition.Apply();
	}
}
