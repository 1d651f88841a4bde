// Stand-in for the Unity engine, which cannot run here: only the members that Admob uses.
// Where Unity's AndroidJavaObject goes through JNI, this one reaches the Java-side stand-ins
// in stubs/Android.cs by reflection: a Java class name is the C# type's full name.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine.Events
{
}

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public delegate void AndroidJavaRunnable ();

	public class AndroidJavaObject : IDisposable
	{
		const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
		readonly Type type;
		readonly object target;

		public AndroidJavaObject (string className, params object[] args)
			: this (Find (className), null)
		{
			target = Activator.CreateInstance (type, Unwrap (args));
		}

		protected AndroidJavaObject (Type type, object target)
		{
			this.type = type;
			this.target = target;
		}

		protected static Type Find (string className)
		{
			return Type.GetType (className.Replace ('$', '+'), true);
		}

		static object[] Unwrap (object[] args)
		{
			return args.Select (arg => arg is AndroidJavaObject wrapper ? wrapper.target : arg).ToArray ();
		}

		object Invoke (BindingFlags how, string name, params object[] args)
		{
			return type.InvokeMember (name, how | Members, null, target, Unwrap (args));
		}

		static T Wrap<T> (object result)
		{
			if (typeof (T) == typeof (AndroidJavaObject) && result != null)
				return (T)(object)new AndroidJavaObject (result.GetType (), result);
			return (T)result;
		}

		public void Call (string methodName, params object[] args)
		{
			Invoke (BindingFlags.InvokeMethod, methodName, args);
		}

		public T Call<T> (string methodName, params object[] args)
		{
			return Wrap<T> (Invoke (BindingFlags.InvokeMethod, methodName, args));
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			return Call<T> (methodName, args);
		}

		public T GetStatic<T> (string fieldName)
		{
			return Wrap<T> (Invoke (BindingFlags.GetField, fieldName));
		}

		public void Set<T> (string fieldName, T val)
		{
			Invoke (BindingFlags.SetField, fieldName, val);
		}

		/// <summary>
		/// Does nothing in this stub, unlike Unity's AndroidJavaObject, whose Dispose releases the
		/// reference it holds to the Java object.
		/// </summary>
		public void Dispose ()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className)
			: base (Find (className), null)
		{
		}
	}
}
