// Stand-in for the Unity 3.5 engine (UnityEngine): rendering state only; Renderer, Material, Shader, textures, Resources, GUI, Screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		Material ownMaterial;

		// Per-renderer material, made on first use.
		public Material material
		{
			get
			{
				if (ownMaterial == null) ownMaterial = new Material(Shader.Find("Diffuse")) { name = go.name };
				return ownMaterial;
			}
			set { ownMaterial = value; }
		}

		internal override void AfterClone()
		{
			if (ownMaterial != null) ownMaterial = (Material)ownMaterial.CopyAsset();
		}
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

		public static Shader Find(string name)
		{
			Shader s;
			if (!shaders.TryGetValue(name, out s))
			{
				s = new Shader { name = name };
				shaders[name] = s;
			}
			return s;
		}
	}

	public class Material : Object
	{
		public Shader shader;
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			textures = new Dictionary<string, Texture>(source.textures);
			colors = new Dictionary<string, Color>(source.colors);
		}

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		public Color GetColor(string propertyName)
		{
			Color c;
			return colors.TryGetValue(propertyName, out c) ? c : Color.white;
		}

		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }

		public Texture GetTexture(string propertyName)
		{
			Texture t;
			return textures.TryGetValue(propertyName, out t) ? t : null;
		}

		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		/// <summary>
		/// Offset and scale are ignored here; Unity stores them on the material.
		/// </summary>
		public void SetTextureOffset(string propertyName, Vector2 offset) { }
		public void SetTextureScale(string propertyName, Vector2 scale) { }

		internal override Object CopyAsset()
		{
			return new Material(this);
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Texture2D> loaded = new Dictionary<string, Texture2D>();

		// No art here: a blank texture named after the path, the same object for the same path.
		public static Object Load(string path)
		{
			Texture2D t;
			if (!loaded.TryGetValue(path, out t) || !t)
			{
				t = new Texture2D(1, 1) { name = path };
				loaded[path] = t;
			}
			return t;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			return systemTypeInstance.IsAssignableFrom(typeof(Texture2D)) ? Load(path) : null;
		}

		internal static void Reset()
		{
			loaded.Clear();
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These sizes are fixed here; Unity reports the real screen size.
		/// </summary>
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
	}

	public static class GUI
	{
		/// <summary>
		/// The button is never pressed and nothing is drawn here, unlike Unity's immediate-mode
		/// GUI.
		/// </summary>
		public static bool Button(Rect position, string text) { return false; }
		public static void Label(Rect position, string text) { }
	}
}
