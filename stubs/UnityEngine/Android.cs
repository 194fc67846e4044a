// Stand-in for the Unity engine: the bridge to Android's Java classes. There is no Android here: each
// call is logged and recorded, and that record is what a test reads.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public override string ToString()
		{
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		/// <summary>Each call as "class.method(arguments)", oldest first.</summary>
		public static readonly List<string> calls = new List<string>();

		public AndroidJavaClass(string className) : base(className) { }

		public void CallStatic(string methodName, params object[] args)
		{
			Record(methodName + "(" + string.Join(", ", args) + ")");
		}

		public T GetStatic<T>(string fieldName)
		{
			Record(fieldName);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + fieldName) : default(T);
		}

		void Record(string call)
		{
			calls.Add(className + "." + call);
			Debug.Log("Android: " + className + "." + call);
		}
	}
}
