// The build's levels, in the order the scripts' LoadLevel numbers imply. Scenes are not shipped: each level
// holds the objects its scripts run on; every other object a script names is made blank when it is found.
using UnityEngine;

public static class Levels
{
	// Where the scripts put a treatment's tools back: a tray off the right edge of the body.
	const float TrayX = 3.55f;

	/// <summary>
	/// Builds the level whose number the scripts pass to LoadLevel. A number with no case only
	/// prints an error, so each new level needs its own case here.
	/// </summary>
	public static void Load(int level)
	{
		switch (level)
		{
			case 0:
				Engine.SceneObject("Splash").AddComponent<SplashScene>();
				break;
			case 1:
				Engine.SceneObject("MainMenu").AddComponent<MainMenuScene>();
				Engine.SceneObject("RatingDialog").AddComponent<Rating>();
				break;
			case 2:
				Engine.SceneObject("CharacterSelect").AddComponent<CharacterSelectScript>();
				GameObject music = Engine.SceneObject("in_game_sound");
				// Music starts only when the component just added is the one
				// BgSoundController.Instance holds. Otherwise the object stays silent.
				if (music.AddComponent<BgSoundController>() == BgSoundController.Instance) music.audio.Play();
				break;
			case 3:
				Engine.SceneObject("Story").AddComponent<Char1StoryScript>();
				break;
			case 4:
				Engine.SceneObject("Story").AddComponent<Char2StoryScript>();
				break;
			case 5:
				Engine.SceneObject("Story").AddComponent<Char3Story>();
				break;
			case 6:
				Engine.SceneObject("Story").AddComponent<Char4Story>();
				break;
			case 7:
				Engine.SceneObject("SceneSelection").AddComponent<SceneSelectionScript>();
				break;
			case 8:
				Treatment<Character1Script>();
				Tool("scissors", 3.5f, true);
				Tool("needle1", 3f, true);
				Tool("needle2", 2.5f, true);
				Tool("tweezer", 2f, true);
				Tool("cream1", -2f, true);
				Tool("cream2", -2.5f, true);
				Tool("icecube", -3f, true);
				Tool("cotton", -3.5f, false);
				break;
			case 9:
				Treatment<Character2Script>();
				BurnTray("knife");
				break;
			case 10:
				Treatment<Character3Script>();
				BurnTray("cutter");
				break;
			case 11:
				// Every name placed here is one Character4Script looks up by name every frame, so
				// each must exist in this level.
				Treatment<Character4Script>();
				Tool("scissor", 3f, true);
				Tool("needle1", 2.5f, true);
				Tool("needle2", 2f, true);
				Tool("icecube1", 1.5f, true);
				Tool("icecube2", 1f, true);
				Tool("cotton1", -1.5f, true);
				Tool("cream1", -2f, true);
				Tool("tweezer", -2.5f, true);
				Tool("cutter", -3f, true);
				Tool("towel", -3.5f, true);
				Tool("cotton2", 3.5f, true);
				Tool("cream2", -4f, true);
				break;
			case 12:
				GameObject dressup = Treatment<Dressup>();
				dressup.GetComponent<Dressup>().collection = new tk2dSpriteCollectionData();
				Engine.SceneObject("items").AddComponent<Drag>();
				break;
			case 13:
				Engine.SceneObject("Toppings").AddComponent<toppings>();
				Engine.SceneObject("Dialog").AddComponent<toppingsDialogScene>().collection = new tk2dSpriteCollectionData();
				break;
			default:
				Engine.Print("error: level " + level + " is not in the build");
				break;
		}
	}

	/// <summary>
	/// Treatment scripts sit on FinalSceneObject because every tk2dButton the scripts wire targets
	/// that object. Message names such as "scissor", "next" or "home" reach methods on T only when
	/// T is attached here.
	/// </summary>
	static GameObject Treatment<T>() where T : MonoBehaviour
	{
		GameObject scene = Engine.SceneObject("FinalSceneObject");
		scene.AddComponent<T>();
		scene.AddComponent<FSCMainScript>();
		return scene;
	}

	// The tray of the fire and burn treatments (levels 9 and 10), with the blade each cuts with.
	static void BurnTray(string blade)
	{
		Tool("fire_extinguisher", 3.5f, true);
		Tool(blade, 3f, true);
		Tool("tweezer", 2.5f, true);
		Tool("needle1", 2f, true);
		Tool("needle2", 1.5f, true);
		Tool("cream1", -2f, true);
		Tool("cream2", -2.5f, false);
		Tool("icecube1", -3f, true);
		Tool("icecube2", -3.5f, true);
	}

	// A tool on the tray at its own y, draggable from the start or not.
	static void Tool(string name, float y, bool draggable)
	{
		// Every tool starts at x TrayX, the same 3.55 that Character4Script writes when it sends
		// the tweezer or cutter back, so the two values go together.
		GameObject tool = Engine.SceneObject(name, new Vector3(TrayX, y));
		// A tool placed with false gets no DragSpa here and can only be dragged once a script adds
		// one.
		if (draggable) tool.AddComponent<DragSpa>();
	}
}
