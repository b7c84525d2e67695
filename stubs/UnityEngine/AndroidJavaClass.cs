// Stand-in for the Unity engine: AndroidJavaClass (see AndroidJavaObject for the classes known).
using System;

namespace UnityEngine
{
	public class AndroidJavaClass : UnityEngine.AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, null)
		{
			if (!IsKnown(className))
			{
				throw new InvalidOperationException("java.lang.ClassNotFoundException: " + className);
			}
		}
	}
}
