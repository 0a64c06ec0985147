// Stand-in for the Unity engine's input: the host feeds keys and touches through Engine, and they
// hold for one frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode> ();
		internal static readonly HashSet<KeyCode> up = new HashSet<KeyCode> ();
		static Touch[] current = new Touch[0];
		static Vector3 mouse;

		/// <summary>
		/// True only in the frame the key went down.
		/// </summary>
		public static bool GetKeyDown (KeyCode key)
		{
			return down.Contains (key);
		}

		public static bool GetKeyDown (string name)
		{
			return Enum.TryParse (name, true, out KeyCode key) && GetKeyDown (key);
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return up.Contains (key);
		}

		public static int touchCount
		{
			get { return current.Length; }
		}

		public static Touch[] touches
		{
			get { return current; }
		}

		/// <summary>
		/// Follows the first touch.
		/// </summary>
		public static Vector3 mousePosition
		{
			get { return mouse; }
		}

		internal static void Touch (Vector2 position, TouchPhase phase)
		{
			current = new [] { new Touch { position = position, phase = phase } };
			mouse = position;
		}

		internal static void EndFrame ()
		{
			down.Clear ();
			up.Clear ();
			current = new Touch[0];
		}
	}
}
