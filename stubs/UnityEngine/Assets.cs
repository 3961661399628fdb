// Stand-in for the Unity engine: assets and the built-in components the scripts use.
// Art is a blank placeholder: a named object with nothing to draw.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Material : Object
	{
	}

	public class Font : Object
	{
		Material fontMaterial;

		public Material material
		{
			get { return fontMaterial ?? (fontMaterial = new Material { name = name }); }
		}
	}

	public class GUIStyle
	{
		public string name;
		public Font font;
		public Vector2 contentOffset;
	}

	public class GUISkin : Object
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		/// <summary>Made on first use.</summary>
		public GUIStyle GetStyle(string styleName)
		{
			GUIStyle s;
			if (!styles.TryGetValue(styleName, out s)) styles[styleName] = s = new GUIStyle { name = styleName };
			return s;
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	/// <summary>Remembers the clip played last.</summary>
	public class Animation : Behaviour
	{
		public string playing;

		public bool Play(string animationName) { playing = animationName; return true; }

		public void CrossFade(string animationName) { playing = animationName; }
	}

	/// <summary>Moves the transform; grounded at y 0 or below.</summary>
	public class CharacterController : Component
	{
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			if (p.y < 0) p.y = 0;
			transform.position = p;
			return isGrounded ? CollisionFlags.Below : CollisionFlags.None;
		}

		public bool isGrounded { get { return transform.position.y <= 0; } }
	}

	public class Camera : Behaviour
	{
		/// <summary>The camera on the object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				GameObject g = GameObject.FindGameObjectWithTag("MainCamera");
				return g == null ? null : (Camera)g.GetComponent(typeof(Camera));
			}
		}

		public static Camera mainCamera { get { return main; } }
	}
}
