// Stand-in for the Unity engine: Object, the base of all that a scene holds, with Unity's rule that a
// destroyed object compares equal to null.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Destroyed objects test false and equal null under ==, as in Unity; creation, destruction and
	/// lookup go to Scene.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum KeyCode { Escape = 27 }

	public class Object
	{
		internal bool destroyed;
		string objectName = string.Empty;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Reference identity only; in Unity a destroyed object also Equals null.
		/// </summary>
		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Scene.Instantiate(original, position, rotation);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Scene.Instantiate(original, null, null);
		}

		/// <summary>Removes the object at the end of the frame, as Unity does.</summary>
		public static void Destroy(Object obj)
		{
			Scene.Destroy(obj, false);
		}

		public static void DestroyObject(Object obj)
		{
			Scene.Destroy(obj, false);
		}

		public static void DestroyImmediate(Object obj)
		{
			Scene.Destroy(obj, true);
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Scene.ActiveComponents<T>().ToArray();
		}
	}
}
