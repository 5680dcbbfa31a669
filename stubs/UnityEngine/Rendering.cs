// Stand-in for the Unity engine's rendering, audio and animation components (Renderer, MeshFilter,
// Mesh, Material, Shader, Texture2D, Camera, AudioListener, AudioSource, Animation, TextMesh,
// CanvasGroup, ParticleAnimator): only the members that the scripts call. Nothing is drawn or
// played; the state is kept for the scripts and the host to read. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		Color[] pixels;

		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public void SetPixel (int x, int y, Color color) { pixels[y * width + x] = color; }

		public Color GetPixel (int x, int y) { return pixels[y * width + x]; }
	}

	public class Shader : Object {
		/// <summary>
		/// A shader of any name.
		/// </summary>
		public static Shader Find (string name) {
			return new Shader { name = name };
		}
	}

	/// <summary>
	/// Named colours and textures; a new material holds _Color and _MainTex.
	/// </summary>
	public class Material : Object {
		public Shader shader;
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public Material (Shader shader) {
			this.shader = shader;
			colors["_Color"] = new Color(1, 1, 1);
			textures["_MainTex"] = null;
		}

		public Material (Material source) {
			name = source.name;
			shader = source.shader;
			colors = new Dictionary<string, Color>(source.colors);
			textures = new Dictionary<string, Texture>(source.textures);
		}

		public Texture mainTexture {
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public bool HasProperty (string propertyName) {
			return colors.ContainsKey(propertyName) || textures.ContainsKey(propertyName);
		}

		public void SetColor (string propertyName, Color color) { colors[propertyName] = color; }

		public Color GetColor (string propertyName) {
			Color color;
			return colors.TryGetValue(propertyName, out color) ? color : new Color(0, 0, 0, 0);
		}

		public void SetTexture (string propertyName, Texture texture) { textures[propertyName] = texture; }

		public Texture GetTexture (string propertyName) {
			Texture texture;
			return textures.TryGetValue(propertyName, out texture) ? texture : null;
		}
	}

	public class Mesh : Object {
		public Vector3[] vertices = new Vector3[0];
		public Vector3[] normals = new Vector3[0];
		int[] triangles = new int[0];

		public int subMeshCount { get { return 1; } }

		public int[] GetTriangles (int submesh) { return (int[])triangles.Clone(); }

		public void SetTriangles (int[] triangles, int submesh) { this.triangles = (int[])triangles.Clone(); }

		internal Mesh Copy () {
			return new Mesh { name = name, vertices = (Vector3[])vertices.Clone(), normals = (Vector3[])normals.Clone(), triangles = (int[])triangles.Clone() };
		}

		/// <summary>
		/// A cube of size 1: four vertices and two triangles a face.
		/// </summary>
		internal static Mesh Cube () {
			List<Vector3> v = new List<Vector3>(), n = new List<Vector3>();
			List<int> t = new List<int>();
			Vector3[] faces = { Vector3.right, Vector3.left, Vector3.up, Vector3.down, Vector3.forward, Vector3.back };
			foreach (Vector3 face in faces) {
				Vector3 a = new Vector3(face.y, face.z, face.x), b = new Vector3(face.z, face.x, face.y);
				int first = v.Count;
				v.Add((face - a - b) * 0.5f); v.Add((face - a + b) * 0.5f); v.Add((face + a + b) * 0.5f); v.Add((face + a - b) * 0.5f);
				for (int i = 0; i < 4; i++) n.Add(face);
				t.AddRange(new[] { first, first + 1, first + 2, first, first + 2, first + 3 });
			}
			return new Mesh { name = "Cube", vertices = v.ToArray(), normals = n.ToArray(), triangles = t.ToArray() };
		}

		/// <summary>
		/// A sphere of radius 0.5 in rings, with outward normals.
		/// </summary>
		internal static Mesh Sphere () {
			const int rings = 8, segments = 12;
			List<Vector3> v = new List<Vector3>(), n = new List<Vector3>();
			List<int> t = new List<int>();
			for (int r = 0; r <= rings; r++) {
				double lat = Math.PI * r / rings;
				for (int s = 0; s <= segments; s++) {
					double lon = 2 * Math.PI * s / segments;
					Vector3 normal = new Vector3((float)(Math.Sin(lat) * Math.Cos(lon)), (float)Math.Cos(lat), (float)(Math.Sin(lat) * Math.Sin(lon)));
					v.Add(normal * 0.5f);
					n.Add(normal);
					if (r < rings && s < segments) {
						int i = r * (segments + 1) + s, below = i + segments + 1;
						t.AddRange(new[] { i, i + 1, below, i + 1, below + 1, below });
					}
				}
			}
			return new Mesh { name = "Sphere", vertices = v.ToArray(), normals = n.ToArray(), triangles = t.ToArray() };
		}
	}

	public class MeshFilter : Component {
		public Mesh sharedMesh;
		bool ownMesh;

		/// <summary>
		/// The first read gives this filter its own copy of the shared mesh.
		/// </summary>
		public Mesh mesh {
			get {
				if (!ownMesh && sharedMesh != null) { sharedMesh = sharedMesh.Copy(); ownMesh = true; }
				return sharedMesh;
			}
		}

		internal override void Cloned () { ownMesh = false; }
	}

	public class Renderer : Component {
		public bool enabled = true;
		Material[] shared = new Material[0];
		bool ownMaterials;

		public Material sharedMaterial {
			get { return shared.Length > 0 ? shared[0] : null; }
			set { shared = new[] { value }; ownMaterials = false; }
		}

		/// <summary>
		/// The first read copies the shared materials for this renderer alone.
		/// </summary>
		public Material material {
			get { return materials[0]; }
		}

		public Material[] materials {
			get {
				if (!ownMaterials) {
					shared = Array.ConvertAll(shared, m => m == null ? null : new Material(m));
					ownMaterials = true;
				}
				return (Material[])shared.Clone();
			}
			set {
				shared = (Material[])value.Clone();
				ownMaterials = true;
			}
		}

		/// <summary>
		/// The world box of the mesh on the same object.
		/// </summary>
		public Bounds bounds {
			get {
				MeshFilter filter = GetComponent<MeshFilter>();
				if (filter == null || filter.sharedMesh == null || filter.sharedMesh.vertices.Length == 0)
					return new Bounds { min = transform.position, max = transform.position };
				return Bounds.Around(Array.ConvertAll(filter.sharedMesh.vertices, transform.TransformPoint));
			}
		}

		internal override void Cloned () { ownMaterials = false; }
	}

	public class MeshRenderer : Renderer { }

	public class Camera : Behaviour {
		public float depth;
		public int cullingMask = -1;
		public float fieldOfView = 60;

		/// <summary>
		/// The first enabled camera on an active object tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				foreach (Camera c in Object.FindObjectsOfType(typeof(Camera)))
					if (c.enabled && c.tag == "MainCamera") return c;
				return null;
			}
		}

		public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		/// <summary>
		/// A perspective ray from the camera through a screen point (pixels, y up).
		/// </summary>
		public Ray ScreenPointToRay (Vector3 position) {
			float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
			float x = (2 * position.x / pixelWidth - 1) * tan * pixelWidth / pixelHeight;
			float y = (2 * position.y / pixelHeight - 1) * tan;
			return new Ray(transform.position, transform.TransformDirection(new Vector3(x, y, 1)));
		}
	}

	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }

		public void Stop () { isPlaying = false; }
	}

	/// <summary>
	/// Play is recorded in isPlaying, so the host can see it played.
	/// </summary>
	public class Animation : Behaviour {
		public bool isPlaying { get; private set; }

		public bool Play () {
			isPlaying = true;
			return true;
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public class CanvasGroup : Behaviour {
		float groupAlpha = 1;

		/// <summary>
		/// Stays within [0, 1].
		/// </summary>
		public float alpha {
			get { return groupAlpha; }
			set { groupAlpha = Mathf.Clamp(value, 0, 1); }
		}
	}

	/// <summary>
	/// The legacy particle animator: settings only.
	/// </summary>
	public class ParticleAnimator : Component {
		public bool doesAnimateColor;
		public Vector3 worldRotationAxis;
		public Vector3 localRotationAxis;
		public float sizeGrow;
		public Vector3 rndForce;
		public Vector3 force;
		public float damping;
		public bool autodestruct;
		public Color[] colorAnimation;
	}
}
