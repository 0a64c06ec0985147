// Stand-in for the Unity engine's Android bridge (AndroidJavaObject, AndroidJavaClass): there is no
// Java VM here. An object keeps what it is told (action, type, extras), Intent's constants are
// Android's names, and the current activity logs the intent it is asked to start.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected readonly string className;
		string action, type;
		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
		}

		public void Call (string methodName, params object[] args)
		{
			if (className == "android.app.Activity" && methodName == "startActivity")
				Debug.Log ("startActivity " + args [0]);
		}

		/// <summary>
		/// The setters and putExtra return the object itself, as Intent's do.
		/// </summary>
		public ReturnType Call<ReturnType> (string methodName, params object[] args)
		{
			if (methodName == "setAction")
				action = (string)args [0];
			else if (methodName == "setType")
				type = (string)args [0];
			else if (methodName == "putExtra")
				extras [(string)args [0]] = args [1];
			return this is ReturnType self ? self : default (ReturnType);
		}

		public override string ToString ()
		{
			return className + " { action=" + action + " type=" + type + " extras={" +
				string.Join (", ", extras.Select (e => e.Key + "=" + e.Value)) + "} }";
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}

		public FieldType GetStatic<FieldType> (string fieldName)
		{
			object value = null;
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
				value = new AndroidJavaObject ("android.app.Activity");
			else if (className == "android.content.Intent" && fieldName.StartsWith ("ACTION_"))
				value = "android.intent.action." + fieldName.Substring (7);
			else if (className == "android.content.Intent" && fieldName.StartsWith ("EXTRA_"))
				value = "android.intent.extra." + fieldName.Substring (6);
			return value is FieldType field ? field : default (FieldType);
		}
	}
}
