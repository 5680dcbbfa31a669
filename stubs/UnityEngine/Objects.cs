// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform) and the attributes the scripts use: only the members that the scripts
// call, behaving as ../shared/unity-stand-in.md says. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;
		string objectName = "";

		public string name {
			get { return this is Component ? ((Component)this).gameObject.name : objectName; }
			set { if (this is Component) ((Component)this).gameObject.name = value; else objectName = value; }
		}

		/// <summary>
		/// A destroyed object equals null, as in the engine.
		/// </summary>
		public static bool operator == (Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static implicit operator bool (Object o) { return o != null; }

		public override bool Equals (object o) { return o is Object && this == (Object)o; }

		public override int GetHashCode () { return base.GetHashCode(); }

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj != null) Engine.toDestroy.Add(obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			GameObject go = Engine.GameObjectOf(target);
			if (go != null) go.keptOnLoad = true;
		}

		public static Object Instantiate (Object original) {
			Transform t = Engine.GameObjectOf(original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		/// <summary>
		/// Copies the object with its children and components; the copy is named "name(Clone)".
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = Engine.GameObjectOf(original);
			List<GameObject> made = new List<GameObject>();
			GameObject copy = GameObject.CloneTree(source, null, made);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (GameObject go in made) go.AwakeComponents();
			if (original is Component) return copy.components[source.components.IndexOf((Component)original)];
			return copy;
		}

		/// <summary>
		/// Active scene objects only; the array's element type is the type asked for.
		/// </summary>
		public static Object[] FindObjectsOfType (Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.ActiveObjects()) {
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return (Object[])Typed(type, found);
		}

		/// <summary>
		/// An array whose element type is the type asked for.
		/// </summary>
		internal static Array Typed (Type type, ICollection items) {
			Array typed = Array.CreateInstance(type, items.Count);
			items.CopyTo(typed, 0);
			return typed;
		}

		internal Object CloneFields () {
			return (Object)MemberwiseClone();
		}
	}

	public enum PrimitiveType { Sphere, Cube }

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		internal bool active = true;
		internal bool keptOnLoad;
		internal List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject () : this("New Game Object") { }

		/// <summary>
		/// A new object joins the scene.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.scene.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// The first activation runs the Awake that an inactive object had not run.
		/// </summary>
		public void SetActive (bool value) {
			active = value;
			if (activeInHierarchy) AwakeComponents();
		}

		internal void AwakeComponents () {
			if (!activeInHierarchy || !Engine.scene.Contains(this)) return;
			foreach (Component c in components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.awoken) {
					mb.awoken = true;
					Engine.Call(mb, "Awake", null);
				}
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.AwakeComponents();
		}

		public T GetComponent<T> () where T : Component {
			return GetComponent(typeof(T)) as T;
		}

		public Component GetComponent (Type type) {
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		/// <summary>
		/// The object's own components of the type and those of all its children.
		/// </summary>
		public Component[] GetComponentsInChildren (Type type) {
			List<Component> found = new List<Component>();
			CollectComponents(type, found);
			return (Component[])Typed(type, found);
		}

		void CollectComponents (Type type, List<Component> found) {
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) found.Add(c);
			foreach (Transform child in transform.children) child.gameObject.CollectComponents(type, found);
		}

		public T AddComponent<T> () where T : Component {
			return AddComponent(typeof(T)) as T;
		}

		/// <summary>
		/// Adds the components that [RequireComponent] names first; Awake runs at once on an active
		/// object.
		/// </summary>
		public Component AddComponent (Type type) {
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null) AddComponent(need.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			AwakeComponents();
			return c;
		}

		public void SendMessage (string methodName) {
			SendMessage(methodName, null);
		}

		public void SendMessage (string methodName, object value) {
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Engine.Call(c, methodName, value);
		}

		public static GameObject Find (string name) {
			foreach (GameObject go in Engine.ActiveObjects())
				if (go.name == name) return go;
			return null;
		}

		public static GameObject FindWithTag (string tag) {
			foreach (GameObject go in Engine.ActiveObjects())
				if (go.tag == tag) return go;
			return null;
		}

		internal static Material defaultMaterial;

		/// <summary>
		/// A sphere or cube of size 1 with a mesh, a renderer with the one shared default material
		/// and a matching collider.
		/// </summary>
		public static GameObject CreatePrimitive (PrimitiveType type) {
			GameObject go = new GameObject(type.ToString());
			go.AddComponent<MeshFilter>().sharedMesh = type == PrimitiveType.Sphere ? Mesh.Sphere() : Mesh.Cube();
			go.AddComponent<MeshRenderer>().sharedMaterial = defaultMaterial ?? (defaultMaterial = new Material(Shader.Find("Standard")));
			if (type == PrimitiveType.Sphere) go.AddComponent<SphereCollider>();
			else go.AddComponent<BoxCollider>();
			return go;
		}

		internal static GameObject CloneTree (GameObject source, Transform parent, List<GameObject> made) {
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.layer = source.layer;
			go.active = source.active;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			go.transform.Attach(parent);
			foreach (Component c in source.components) {
				if (c is Transform) continue;
				Component copy = (Component)c.CloneFields();
				copy.gameObject = go;
				copy.Cloned();
				go.components.Add(copy);
			}
			made.Add(go);
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, go.transform, made);
			return go;
		}
	}

	public class Component : Object {
		GameObject owner;

		/// <summary>
		/// As in the engine, reading it from a destroyed component throws.
		/// </summary>
		public GameObject gameObject {
			get { if (destroyed) throw new InvalidOperationException("The " + GetType().Name + " has been destroyed."); return owner; }
			internal set { owner = value; }
		}

		public Transform transform { get { return gameObject.transform; } }

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent (Type type) {
			return gameObject.GetComponent(type);
		}

		/// <summary>
		/// Lets a copy made by Instantiate drop state that belongs to the original.
		/// </summary>
		internal virtual void Cloned () { }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	/// <summary>
	/// The engine calls its messages (Awake, Start, Update, ...) by name; see Engine.
	/// </summary>
	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		internal override void Cloned () {
			awoken = started = false;
		}

		/// <summary>
		/// Runs the routine at once up to its first yield.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator routine) {
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.Resume(c);
			return c;
		}
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int resumeFrame;
		internal float resumeTime;
	}

	/// <summary>
	/// Waits in scaled time.
	/// </summary>
	public sealed class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component {
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3 scale = Vector3.one;
		Transform parentTFM;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }

		public Vector3 localEulerAngles {
			get { return localRot.eulerAngles; }
			set { localRot = Quaternion.Euler(value); }
		}

		public Vector3 position {
			get { return parentTFM == null ? localPos : parentTFM.TransformPoint(localPos); }
			set { localPos = parentTFM == null ? value : parentTFM.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return parentTFM == null ? localRot : parentTFM.rotation * localRot; }
			set { localRot = parentTFM == null ? value : Quaternion.Inverse(parentTFM.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		Vector3 lossyScale {
			get { return parentTFM == null ? scale : Vector3.Scale(parentTFM.lossyScale, scale); }
		}

		/// <summary>
		/// A new parent keeps the world position, rotation and scale.
		/// </summary>
		public Transform parent {
			get { return parentTFM; }
			set {
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				Vector3 worldScale = lossyScale;
				Attach(value);
				position = worldPosition;
				rotation = worldRotation;
				Vector3 parentScale = value == null ? Vector3.one : value.lossyScale;
				scale = new Vector3(worldScale.x / parentScale.x, worldScale.y / parentScale.y, worldScale.z / parentScale.z);
			}
		}

		internal void Attach (Transform newParent) {
			if (parentTFM != null) parentTFM.children.Remove(this);
			parentTFM = newParent;
			if (newParent != null) newParent.children.Add(this);
		}

		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>
		/// Turns in local space.
		/// </summary>
		public void Rotate (Vector3 eulers) {
			localRot = localRot * Quaternion.Euler(eulers);
		}

		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }

		public Vector3 InverseTransformDirection (Vector3 direction) { return Quaternion.Inverse(rotation) * direction; }

		internal Vector3 TransformPoint (Vector3 point) {
			Vector3 p = localPos + localRot * Vector3.Scale(scale, point);
			return parentTFM == null ? p : parentTFM.TransformPoint(p);
		}

		internal Vector3 InverseTransformPoint (Vector3 point) {
			Vector3 p = parentTFM == null ? point : parentTFM.InverseTransformPoint(point);
			p = Quaternion.Inverse(localRot) * (p - localPos);
			return new Vector3(p.x / scale.x, p.y / scale.y, p.z / scale.z);
		}

		/// <summary>
		/// A direct child by name, or null.
		/// </summary>
		public Transform FindChild (string name) {
			foreach (Transform child in children)
				if (child.name == name) return child;
			return null;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute {
		public Type type;

		public RequireComponent (Type type) { this.type = type; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
