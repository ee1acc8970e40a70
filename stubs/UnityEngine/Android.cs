// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject). There is no Java here:
// a class name is answered by the C# stand-in registered for it (see stubs/Android), whose static
// fields and methods are reached by name as the Java ones would be.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		internal readonly object target;
		internal AndroidJavaObject(object target) { this.target = target; }

		/// <summary>The Java classes that stand-ins answer for, by their full Java name.</summary>
		public static readonly Dictionary<string, Type> classes = new Dictionary<string, Type>
		{
			{ "com.games.apps.main.MainPanelActivity", typeof(com.games.apps.main.MainPanelActivity) },
		};

		object Run(string methodName, object[] args)
		{
			Type type = target as Type ?? target.GetType();
			MethodInfo m = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
			if (m == null) throw new InvalidOperationException("java.lang.NoSuchMethodError: " + methodName);
			return m.Invoke(m.IsStatic ? null : target, args);
		}
		public void Call(string methodName, params object[] args) { Run(methodName, args); }
		public T Call<T>(string methodName, params object[] args) { return (T)Run(methodName, args); }
		public T GetStatic<T>(string fieldName)
		{
			Type type = target as Type ?? target.GetType();
			object v = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static).GetValue(null);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(v) : (T)v;
		}
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(Lookup(className)) { }
		static Type Lookup(string className)
		{
			if (!classes.TryGetValue(className, out Type t)) throw new InvalidOperationException("java.lang.ClassNotFoundException: " + className);
			return t;
		}
	}
}
