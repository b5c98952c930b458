// Stand-in for UnityEngine's Input, KeyCode, Screen and Camera: the pointer and keys the console player sets,
// a 480 x 800 screen and an orthographic camera of 100 pixels a world unit centred on world (0, 0).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		internal static bool buttonDown, buttonUp, buttonHeld;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static HashSet<KeyCode> keysBefore = new HashSet<KeyCode>();

		internal static void Reset()
		{
			mousePosition = Vector3.zero;
			buttonDown = buttonUp = buttonHeld = false;
			keys.Clear();
			keysBefore.Clear();
		}

		internal static void EndFrame()
		{
			buttonDown = buttonUp = false;
			keysBefore = new HashSet<KeyCode>(keys);
			keys.Clear();
		}

		/// <summary>
		/// Only button 0 is tracked here, so buttons 1 and 2 always read false, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && buttonUp;
		public static bool GetMouseButton(int button) => button == 0 && buttonHeld;
		// Down in the frame the key went down, not while it stays held.
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !keysBefore.Contains(key);
	}

	public static class Screen
	{
		public static int width => 480;
		public static int height => 800;
		public static bool showCursor { get; set; } = true;
	}

	public sealed class Camera : Behaviour
	{
		public const float PixelsPerUnit = 100f;

		public static Camera main { get; } = new Camera();

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x * PixelsPerUnit + Screen.width / 2f, position.y * PixelsPerUnit + Screen.height / 2f, position.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3((position.x - Screen.width / 2f) / PixelsPerUnit, (position.y - Screen.height / 2f) / PixelsPerUnit, position.z);
		}
	}
}
