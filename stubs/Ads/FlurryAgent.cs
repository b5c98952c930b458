// Stand-in for the Flurry analytics agent: logEvent prints `ads: flurry event ...`.
using UnityEngine;

public class FlurryAgent
{
	public static FlurryAgent Instance { get; } = new FlurryAgent();

	public void logEvent(string eventName) => Engine.Print("ads: flurry event " + eventName);
}
