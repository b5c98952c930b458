// Stand-in for the Facebook SDK (FB, FBResult, Facebook.HttpMethod): a plain sign-in stand-in that plays both
// sides. Login answers on a later frame and signs the player's user in; API("me/photos", POST) answers on a
// later frame with the new photo when someone is signed in, else with an error.
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { POST }

	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isGameShown);
	public delegate void FacebookDelegate(FBResult result);
}

public class FBResult
{
	public string Error { get; }
	public string Text { get; }

	public FBResult(string text, string error = null)
	{
		Text = text;
		Error = error;
	}
}

public static class FB
{
	static int photos;

	public static bool IsLoggedIn { get; private set; }

	internal static void Reset()
	{
		IsLoggedIn = false;
	}

	public static void Init(Facebook.InitDelegate onInitComplete, Facebook.HideUnityDelegate onHideUnity = null, string authResponse = null)
	{
		Engine.Print("facebook: init");
		onInitComplete?.Invoke();
	}

	public static void Login(string scope, Facebook.FacebookDelegate callback)
	{
		Engine.Later(() =>
		{
			IsLoggedIn = true;
			Engine.Print("facebook: signed in (" + scope + ")");
			callback?.Invoke(new FBResult("{\"access_token\":\"player\"}"));
		});
	}

	public static void Logout()
	{
		IsLoggedIn = false;
	}

	public static void API(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback, WWWForm formData = null)
	{
		bool signedIn = IsLoggedIn;
		Engine.Later(() =>
		{
			if (!signedIn) { callback?.Invoke(new FBResult(null, "not signed in")); return; }
			string photo = "photo_" + ++photos;
			Engine.Print($"facebook: {method} {query}: {photo}");
			callback?.Invoke(new FBResult("{\"id\":\"" + photo + "\"}"));
		});
	}
}
