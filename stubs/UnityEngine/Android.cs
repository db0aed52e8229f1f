// Stand-in for the Unity engine: the Java bridge, which exists only on Android; this is not
// Android, so every use throws.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args)
		{
			throw NotAndroid(className);
		}

		internal AndroidJavaObject()
		{
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			throw NotAndroid(methodName);
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			throw NotAndroid(methodName);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			throw NotAndroid(fieldName);
		}

		public void Dispose()
		{
		}

		internal static Exception NotAndroid(string name)
		{
			return new Exception("Java classes are only available on Android: " + name);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			throw NotAndroid(className);
		}
	}
}
