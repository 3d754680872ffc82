// Stand-in for Unity's Resources: reads the folder Resources/ beside the running program.
// .png is a Texture2D (size from the PNG header), .bytes/.txt a TextAsset, .wav an AudioClip.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Only bytes here; Unity's TextAsset also has text.
	/// </summary>
	public sealed class TextAsset : Object
	{
		internal TextAsset(string name, byte[] bytes)
		{
			this.name = name;
			this.bytes = bytes;
		}

		public byte[] bytes { get; private set; }
	}

	public static class Resources
	{
		private static readonly Dictionary<string, Object> sLoaded = new Dictionary<string, Object>();

		private static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		public static Object Load(string path)
		{
			string dir = Path.GetDirectoryName(Path.Combine(Root, path));
			string name = Path.GetFileName(path);
			if (!Directory.Exists(dir)) { return null; }
			foreach (string file in Directory.GetFiles(dir, name + ".*"))
			{
				Object obj = LoadFile(file);
				if (obj != null) { return obj; }
			}
			return null;
		}

		public static Object[] LoadAll(string path)
		{
			List<Object> list = new List<Object>();
			string dir = Path.Combine(Root, path);
			if (Directory.Exists(dir))
			{
				string[] files = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
				Array.Sort(files, StringComparer.Ordinal);
				foreach (string file in files)
				{
					Object obj = LoadFile(file);
					if (obj != null) { list.Add(obj); }
				}
			}
			return list.ToArray();
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (KeyValuePair<string, Object> pair in sLoaded)
			{
				if (ReferenceEquals(pair.Value, assetToUnload)) { sLoaded.Remove(pair.Key); break; }
			}
		}

		private static Object LoadFile(string file)
		{
			Object obj;
			if (sLoaded.TryGetValue(file, out obj)) { return obj; }
			string name = Path.GetFileNameWithoutExtension(file);
			byte[] data = File.ReadAllBytes(file);
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				case ".png":
					// IHDR: width and height as big-endian ints at bytes 16 and 20.
					obj = new Texture2D(name, ReadBigEndian(data, 16), ReadBigEndian(data, 20));
					break;
				case ".bytes":
				case ".txt":
					obj = new TextAsset(name, data);
					break;
				case ".wav":
					obj = new AudioClip(name, WavLength(data));
					break;
				// Other extensions give null here, unlike Unity, which imports a .jpg as a
				// Texture2D or an .mp3 as an AudioClip.
				default:
					return null;
			}
			sLoaded[file] = obj;
			return obj;
		}

		private static int ReadBigEndian(byte[] d, int at) { return (d[at] << 24) | (d[at + 1] << 16) | (d[at + 2] << 8) | d[at + 3]; }

		/// <summary>Seconds of a PCM WAV: the data chunk's size over the byte rate.</summary>
		private static float WavLength(byte[] d)
		{
			int byteRate = BitConverter.ToInt32(d, 28);
			for (int at = 12; at + 8 <= d.Length; at += 8 + BitConverter.ToInt32(d, at + 4))
			{
				if (d[at] == 'd' && d[at + 1] == 'a' && d[at + 2] == 't' && d[at + 3] == 'a')
				{
					return byteRate == 0 ? 0 : BitConverter.ToInt32(d, at + 4) / (float)byteRate;
				}
			}
			return 0;
		}
	}
}
