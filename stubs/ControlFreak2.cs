// Stand-in for ControlFreak2's input: the axes and keys are the ones the host sets; a key that
// goes down is down for the next frame only, and held until the host lets it go.
using System.Collections.Generic;
using UnityEngine;

namespace ControlFreak2
{
	public static class CF2Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly Dictionary<KeyCode, int> downFrames = new Dictionary<KeyCode, int>();

		public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0; }
		public static bool GetKey(KeyCode key) { return downFrames.ContainsKey(key); }
		public static bool GetKeyDown(KeyCode key) { return downFrames.TryGetValue(key, out int f) && f == Engine.frameCount; }

		public static void SetAxis(string name, float value) { axes[name] = value; }

		public static void SetKey(KeyCode key, bool held)
		{
			if (!held) downFrames.Remove(key);
			else if (!downFrames.ContainsKey(key)) downFrames[key] = Engine.frameCount + 1;
		}

		public static void Reset()
		{
			axes.Clear();
			downFrames.Clear();
		}
	}
}
