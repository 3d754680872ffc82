// Stand-in for Unity's rendering types. Nothing is drawn: these hold what they are given; the camera
// does the real orthographic WorldToScreenPoint maths, which touch hit tests rely on.
using System;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

	public enum TransparencySortMode { Default, Perspective, Orthographic }

	public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }

	public sealed class Camera : Behaviour
	{
		public float depth;
		public CameraClearFlags clearFlags;
		public Color backgroundColor;
		public TransparencySortMode transparencySortMode;
		public bool orthographic;
		public float orthographicSize = 5;
		public float nearClipPlane;
		public float farClipPlane;

		/// <summary>Orthographic projection onto the screen: pixels, origin bottom-left.</summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Resolution res = Screen.currentResolution;
			float unit = res.height / (2.0f * orthographicSize);
			Vector3 local = transform.InverseTransformPoint(p);
			Vector3 s = transform.lossyScale;
			return new Vector3(local.x * s.x * unit + res.width * 0.5f, local.y * s.y * unit + res.height * 0.5f, local.z * s.z);
		}
	}


	public sealed class GUILayer : Behaviour
	{
	}

	public class Texture : Object
	{
		public virtual int width { get; protected set; }
		public virtual int height { get; protected set; }
	}

	public sealed class Texture2D : Texture
	{
		private readonly Color[] mPixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			mPixels = new Color[width * height];
		}

		internal Texture2D(string name, int width, int height)
		{
			this.name = name;
			this.width = width;
			this.height = height;
		}

		public void SetPixel(int x, int y, Color color) { mPixels[y * width + x] = color; }
		public void SetPixels(Color[] colors) { colors.CopyTo(mPixels, 0); }
		public void Apply() { }
	}

	public sealed class Shader : Object
	{
		/// <summary>The stand-in renderer has every shader.</summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Material(Shader shader)
		{
			if (shader == null) { throw new ArgumentNullException("shader"); }
			this.shader = shader;
		}

		public Shader shader { get; private set; }
		public Texture mainTexture { get; set; }
	}

	public sealed class Mesh : Object
	{
		public Vector3[] vertices { get; set; }
		public Vector2[] uv { get; set; }
		public Color32[] colors32 { get; set; }
		public int[] triangles { get; set; }
	}

	public sealed class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
	}

	public sealed class MeshRenderer : Component
	{
		public Material sharedMaterial { get; set; }
	}

	public static class GUI
	{
		public static Color color { get; set; }

		public static void Box(Rect position, string text) { }
		public static void Label(Rect position, string text) { }
		public static void DrawTexture(Rect position, Texture image) { }
	}
}
