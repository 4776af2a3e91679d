// Stand-in for Unity's pictures, renderers, text, sound and camera devices: nothing is drawn or
// played; textures hold real pixels and the rest keeps the state a host or test reads.
using System;
using System.Collections.Generic;
using System.IO;
using StbImageSharp;

namespace UnityEngine
{
	public enum TextureFormat
	{
		ARGB32 = 5,
		RGBA32 = 4
	}

	public class Texture : Object
	{
		public virtual int width { get; protected set; }
		public virtual int height { get; protected set; }
	}

	/// <summary>Pixels are kept in rows from the bottom, x fastest, as Unity does.</summary>
	public class Texture2D : Texture
	{
		private Color[] pixels;
		private Color[] shown;

		public Texture2D (int width, int height) : this (width, height, TextureFormat.ARGB32, true)
		{
		}

		public Texture2D (int width, int height, TextureFormat format, bool mipmap)
		{
			// The format and mipmap arguments are ignored here, so every texture is the same
			// one-Color-per-pixel array; Unity's texture keeps the format and builds mipmaps when
			// asked.
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Color GetPixel (int x, int y)
		{
			x = Mathf.Clamp (x, 0, width - 1);
			y = Mathf.Clamp (y, 0, height - 1);
			return pixels [y * width + x];
		}

		public void SetPixel (int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height)
				pixels [y * width + x] = color;
		}

		public Color[] GetPixels ()
		{
			return (Color[])pixels.Clone ();
		}

		public Color[] GetPixels (int x, int y, int blockWidth, int blockHeight)
		{
			Color[] block = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
					block [j * blockWidth + i] = GetPixel (x + i, y + j);
			return block;
		}

		public void SetPixels (Color[] colors)
		{
			if (colors.Length != pixels.Length)
				throw new ArgumentException ("Texture2D.SetPixels: size of data does not match the texture");
			pixels = (Color[])colors.Clone ();
		}

		public void SetPixels (int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
					SetPixel (x + i, y + j, colors [j * blockWidth + i]);
		}

		/// <summary>Uploads the pixels: what the screen shows from now on (GetShownPixel).</summary>
		public void Apply ()
		{
			shown = (Color[])pixels.Clone ();
		}

		/// <summary>The host's view: the pixel as of the last Apply, clear before the first.</summary>
		public Color GetShownPixel (int x, int y)
		{
			return shown == null ? new Color (0f, 0f, 0f, 0f) : shown [y * width + x];
		}

		public bool Resize (int width, int height)
		{
			this.width = width;
			this.height = height;
			// After a resize, every pixel here is clear black (all zero), while Unity leaves the
			// contents undefined until SetPixels and Apply.
			pixels = new Color[width * height];
			return true;
		}

		internal Texture2D Copy ()
		{
			Texture2D copy = new Texture2D (width, height) { name = name };
			copy.pixels = (Color[])pixels.Clone ();
			return copy;
		}

		/// <summary>Decodes a PNG or JPEG file; null when it is no image.</summary>
		internal static Texture2D FromFile (string path)
		{
			ImageResult image;
			try {
				using (FileStream stream = File.OpenRead (path))
					image = ImageResult.FromStream (stream, ColorComponents.RedGreenBlueAlpha);
			} catch (Exception) {
				return null;
			}
			Texture2D texture = new Texture2D (image.Width, image.Height);
			for (int y = 0; y < image.Height; y++)
				for (int x = 0; x < image.Width; x++) {
					int i = ((image.Height - 1 - y) * image.Width + x) * 4;
					byte[] d = image.Data;
					texture.pixels [y * image.Width + x] = new Color (d [i] / 255f, d [i + 1] / 255f, d [i + 2] / 255f, d [i + 3] / 255f);
				}
			return texture;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; }

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			if (rect.x < 0 || rect.y < 0 || rect.x + rect.width > texture.width || rect.y + rect.height > texture.height) {
				Debug.LogError ("Could not create sprite: the rect lies outside the texture.");
				return null;
			}
			return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit };
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		private Material materialValue;

		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;

		public Material material { get { return materialValue ?? (materialValue = new Material ()); } set { materialValue = value; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	/// <summary>A particle emitter that emits nothing; its renderer carries the sorting layer.</summary>
	public class ParticleSystem : Component
	{
		private readonly Renderer particleRenderer = new Renderer ();

		public new Renderer renderer { get { return particleRenderer; } }

		internal override Component CopyComponent ()
		{
			return new ParticleSystem ();
		}
	}

	/// <summary>Triggers are recorded, in order.</summary>
	public class Animator : Behaviour
	{
		public readonly List<string> triggers = new List<string> ();
		public float speed = 1f;

		public void SetTrigger (string name)
		{
			triggers.Add (name);
		}

		internal override Component CopyComponent ()
		{
			Animator copy = new Animator { speed = speed };
			copy.enabled = enabled;
			return copy;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public bool isPlaying { get; private set; }
		public int timesPlayed { get; private set; }

		public void Play ()
		{
			// isPlaying stays true until Stop in this stub, even when the clip does not loop;
			// Unity's source turns it false once the clip ends.
			isPlaying = true;
			timesPlayed++;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState ();
		public int fontSize;
		public Vector2 contentOffset;

		internal GUIStyle Copy ()
		{
			return new GUIStyle { normal = new GUIStyleState { textColor = normal.textColor }, fontSize = fontSize, contentOffset = contentOffset };
		}
	}

	public static class GUI
	{
		/// <summary>Nothing is drawn: the text is recorded for the host (Engine.Labels).</summary>
		public static void Label (Rect position, string text, GUIStyle style)
		{
			Engine.Labels.Add (text);
		}
	}

	public struct WebCamDevice
	{
		public string name { get; internal set; }
		public bool isFrontFacing { get; internal set; }
	}

	/// <summary>The device stand-in: one front camera whose frame is a gradient over its size.</summary>
	public class WebCamTexture : Texture
	{
		public static WebCamDevice[] devices {
			get { return new[] { new WebCamDevice { name = "Front Camera", isFrontFacing = true } }; }
		}

		public string deviceName { get; private set; }
		public bool isPlaying { get; private set; }

		public WebCamTexture (string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
		{
			this.deviceName = deviceName;
			// The requested size becomes the size at once and requestedFPS is ignored; Unity's
			// texture reports the size the camera actually delivers, which can differ from the
			// request.
			width = requestedWidth;
			height = requestedHeight;
		}

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public Color[] GetPixels ()
		{
			Color[] frame = new Color[width * height];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
					frame [y * width + x] = new Color ((float)x / width, (float)y / height, 0.5f, 1f);
			return frame;
		}
	}

	/// <summary>Reads file:// addresses only, at once; there is no network.</summary>
	public class WWW : YieldInstruction
	{
		public Texture2D texture { get; private set; }
		public string error { get; private set; }

		public WWW (string url)
		{
			if (url.StartsWith ("file://") && File.Exists (url.Substring (7)))
				texture = Texture2D.FromFile (url.Substring (7));
			else
				error = "Couldn't open " + url;
		}
	}
}
