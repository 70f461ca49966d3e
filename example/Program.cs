using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using ControlFreak2;
using EVP;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The engine's part: seeds the saved values, lays out the scene, runs its first frame, then each
// step followed by a frame, and prints what the player would see. The README lists the steps.
string[] steps = args.Skip(1).ToArray();
foreach (string[] seed in steps.Where(s => s.Contains('=')).Select(s => s.Split('=', 2)))
{
	if (int.TryParse(seed[1], out int number)) PlayerPrefs.SetInt(seed[0], number);
	else PlayerPrefs.SetString(seed[0], seed[1]);
}
switch (args.FirstOrDefault())
{
	case "level": Scenes.Level(); break;
	case "tasks": Scenes.Tasks(); break;
	case "store": Scenes.Store(); break;
	default:
		Console.Error.WriteLine("usage: level|tasks|store [KEY=VALUE | METHOD[:ARG] | axis:NAME:VALUE | key:KEYCODE | drag:PIXELS | frames:N | quit] ...");
		return 2;
}
Engine.RunFrames();
foreach (string[] step in steps.Where(s => !s.Contains('=')).Select(s => s.Split(':')))
{
	int frames = 1;
	switch (step[0])
	{
		case "axis": CF2Input.SetAxis(step[1], float.Parse(step[2], CultureInfo.InvariantCulture)); break;
		case "key": CF2Input.SetKey(Enum.Parse<KeyCode>(step[1]), true); break;
		case "drag":
			GameObject wheel = GameObject.Find("SteeringWheel");
			wheel.SendMessage("OnPress", true);
			wheel.SendMessage("OnDrag", new Vector2(float.Parse(step[1], CultureInfo.InvariantCulture), 0));
			break;
		case "frames": frames = int.Parse(step[1]); break;
		case "quit": Application.Quit(); frames = 0; break;
		default: Press(step[0], step.Length > 1 ? step[1] : null); break;
	}
	Engine.RunFrames(frames);
}

Console.WriteLine("--- what the player sees ---");
foreach (GameObject go in Engine.Objects)
{
	string seen = Describe(go);
	if (seen.Length > 0) Console.WriteLine(go.name + ": " + seen + (go.activeInHierarchy ? "" : " (hidden)"));
	else if (go.transform.parent == null && go.GetComponents<Component>().Length == 1) Console.WriteLine(go.name + ": " + (go.activeSelf ? "shown" : "hidden"));
}
if (SceneManager.requestedScene != null) Console.WriteLine("scene asked for: " + SceneManager.requestedScene);
Console.WriteLine("--- PlayerPrefs ---");
foreach (KeyValuePair<string, object> pref in PlayerPrefs.All) Console.WriteLine(pref.Key + " = " + pref.Value);
return 0;

// Calls the public method on the first object that has it, with an int or string argument; a
// method without parameters takes the argument as the name of the object to press.
static void Press(string method, string arg)
{
	foreach (MonoBehaviour target in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
	{
		foreach (MethodInfo m in target.GetType().GetMethods().Where(m => m.Name == method).OrderBy(m => m.GetParameters().Any(p => p.ParameterType == typeof(string))))
		{
			ParameterInfo[] ps = m.GetParameters();
			object[] values = ps.Length == 0 ? (arg == null || arg == target.gameObject.name ? new object[0] : null)
				: ps.Length > 1 || arg == null ? null
				: ps[0].ParameterType == typeof(string) ? new object[] { arg }
				: int.TryParse(arg, out int n) ? new object[] { n } : null;
			if (values == null) continue;
			try { m.Invoke(target, values); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
			return;
		}
	}
	Console.WriteLine("nothing in the scene has " + method + (arg == null ? "" : ":" + arg));
}

static string F(float value) { return value.ToString("0.##", CultureInfo.InvariantCulture); }

static string Describe(GameObject go)
{
	List<string> seen = new List<string>();
	if (go.GetComponent<UILabel>() is UILabel label) seen.Add("label \"" + label.text + "\"");
	if (go.GetComponent<Text>() is Text text) seen.Add("text \"" + text.text + "\"");
	if (go.GetComponent<UISprite>() is UISprite sprite) seen.Add("sprite " + sprite.spriteName);
	if (go.GetComponent<UIButton>() is UIButton button && (button.normalSprite != null || !button.enabled))
		seen.Add("button" + (button.normalSprite == null ? "" : " " + button.normalSprite) + (button.enabled ? "" : " disabled"));
	if (go.GetComponent<BoxCollider>() is BoxCollider collider && !collider.enabled) seen.Add("collider off");
	if (go.GetComponent<VehicleController>() is VehicleController v)
		seen.Add("speed " + F(v.speed) + ", steer " + F(v.steerInput) + ", throttle " + F(v.throttleInput) + ", brake " + F(v.brakeInput) + ", handbrake " + F(v.handbrakeInput));
	if (go.GetComponent<Light>() is Light light) seen.Add("light " + F(light.intensity));
	if (go.GetComponent<AudioSource>() is AudioSource audio) seen.Add(audio.isPlaying ? "playing " + audio.clip.name : "silent");
	if (go.GetComponent<VehicleCameraController>() is VehicleCameraController cam) seen.Add("distance " + F(cam.distance) + ", height " + F(cam.height));
	if (go.GetComponent<UIPanel>() is UIPanel panel) seen.Add("offset " + panel.clipOffset);
	if (go.GetComponent<Ads_Manager>() is Ads_Manager ads)
	{
		foreach (Ads_Manager.BannerAds b in ads.allBannerAds.Where(b => b.theBannerView != null))
			seen.Add(b.adName + " " + b.theBannerView.size + " at " + b.theBannerView.position + (b.theBannerView.shown ? " shown" : " gone"));
		foreach (Ads_Manager.InterstitialAds i in ads.allInterstitialAds)
			seen.Add(i.adName + (i.theInterstitial.IsLoaded() ? " loaded" : " not loaded"));
	}
	return string.Join(", ", seen);
}
