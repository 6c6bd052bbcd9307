// The host's part that Unity plays: builds the two scenes' objects from the game's classes, with blank named
// placeholders for their art, and runs frames through one pass of the menu into the level given (1-10).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Utility;

int level = args.Length > 0 ? int.Parse(args[0]) : 1;

var (menu, skins, arrows, levelButtons) = Scenes.BuildMainMenu();
// Each frame adds 10 ms of game time; this first one calls Start once on every woken behaviour of
// an active object, then Update.
Engine.Frame();
Console.WriteLine($"main menu shown: {menu.mainMenu_UI.activeSelf}; wall arrow shown: {arrows.arrayCounter}");

// Input.GetKeyDown(KeyCode.Escape) is true only during this one frame; the key is reset to None
// when the frame ends.
Engine.Frame(KeyCode.Escape);
Console.WriteLine($"Escape: exit dialog shown: {menu.exitDialog_UI.activeSelf}; main menu shown: {menu.mainMenu_UI.activeSelf}");

menu.NoExitButton_OnClick();
Console.WriteLine($"No: exit dialog shown: {menu.exitDialog_UI.activeSelf}; main menu shown: {menu.mainMenu_UI.activeSelf}");

menu.LevelSelectButton_OnClick(0);
// The indexer finds the state by the name BuildMainMenu gave the clip and returns null for any
// other name, which would make the next line throw.
var appearance = UIControl.instence.levelSelection_Animation["LevelSelectionAppearance"];
Console.WriteLine($"level selection shown: {menu.levelSelection_UI.activeSelf}; {appearance.name} playing at speed {appearance.speed}");

// Ms(1.0) is 1000, so 100 frames of 10 ms run, each with its Updates and due coroutines and
// invokes.
Engine.Run(1.0f);
Console.WriteLine($"1 s later the wall arrow shown: {arrows.arrayCounter}");

skins.PressedColorButton_OnClick(2);
Console.WriteLine($"colour 2: skin texture {skins.characterMaterial.mainTexture.name}; coming soon shown: {skins.comingSoon_Dailog.activeSelf}");

// Level 1 picks index 0, the button Level1_Button at (100, -50, 0).
skins.ChangeHove(levelButtons[level - 1]);
// localPosition is the marker's position minus its parent's position, so this prints its offset
// from the button.
Console.WriteLine($"hover marker on {skins.hoveImage.parent.name} at local position {skins.hoveImage.localPosition}");

menu.loadingScript.SimpleLoading(1);
// RunUntil checks before each frame, so this counts the 10 ms frames until the screen showed, or
// 10 s if it never did.
Console.WriteLine($"loading screen shown after {RunUntil(() => menu.loadingScript.loadingScreen.activeSelf)} s");
// LoadSceneAsync clears every object, behaviour, coroutine and invoke, so the menu's behaviours
// stop running once the index becomes 1.
float loaded = RunUntil(() => SceneManager.activeSceneIndex == 1);
Console.WriteLine($"scene {SceneManager.activeSceneIndex} active {loaded} s later");

// Set before the gameplay objects are built, so their Awake and Start see the chosen level.
GameConstants.levelNo = level;
Scenes.BuildGamePlay();
var game = GameManager._instence;
Engine.Frame();
Console.WriteLine($"level {level}: cut-scene camera shown: {game.cutScenseCamera.activeSelf}; its target: {game.cutScenseCamera.GetComponent<SmoothFollow>().target.name}");

float handOver = RunUntil(() => game.IDC_UI.activeSelf);
// Object.Instantiate names each copy after its original plus (Clone) and adds it to
// Engine.objects, so this counts the blood particle copies made since the load cleared that list.
Console.WriteLine($"{handOver} s later: player UI shown: {game.player_UI.activeSelf}; player camera shown: {game.player_Camera.activeSelf}; "
	+ $"player shown: {game.player.activeSelf}; IDC UI shown: {game.IDC_UI.activeSelf}; blood particles made: {Engine.objects.Count(o => o.name == "BloodParticle(Clone)")}");

// Runs frames until done, for at most 10 s of game time, and gives the seconds that it took.
static float RunUntil(Func<bool> done)
{
	long start = Engine.time;
	while (!done() && Engine.time - start < 10000)
		Engine.Frame();
	// Converts ms to seconds: 37 frames are 370 ms and give 0.37, while a condition that is
	// already true gives 0 without a frame.
	return (Engine.time - start) / 1000f;
}

public static class Scenes
{
	/// <summary>
	/// Objects start active; passing false before any behaviour is added keeps those behaviours
	/// from waking until the object is activated.
	/// </summary>
	static GameObject Make(string name, bool active = true)
	{
		var made = new GameObject(name);
		made.SetActive(active);
		return made;
	}

	/// <summary>The scripts' object stays inactive until its references are set, so Awake sees them, as in a loaded scene.</summary>
	public static (MainMenuScript menu, CharacterSelectionScript skins, WallArrowAnimation arrows, Transform[] levelButtons) BuildMainMenu()
	{
		var scripts = Make("MainMenu", false);
		var ui = scripts.AddComponent<UIControl>();
		ui.levelSelection_Animation = Make("LevelSelection").AddComponent<Animation>();
		ui.levelSelection_Animation.AddClip(new AnimationClip(), "LevelSelectionAppearance");
		var sound = scripts.AddComponent<SoundManagerScript>();
		sound.audioSource = scripts.AddComponent<AudioSource>();
		// The single clip is named buttonClick, the name SoundManagerScript.PlayAudioClip has to
		// match for a click to print.
		sound.audioClips = new[] { new AudioClip { name = "buttonClick" } };
		var loading = scripts.AddComponent<LoadingScript>();
		loading.loadingScreen = Make("LoadingScreen", false);

		var menu = scripts.AddComponent<MainMenuScript>();
		menu.loadingScript = loading;
		menu.soundManager_Script = sound;
		menu.mainMenu_UI = Make("MainMenu_UI");
		menu.exitDialog_UI = Make("ExitDialog_UI", false);
		menu.levelSelection_UI = Make("LevelSelection_UI", false);

		var skins = scripts.AddComponent<CharacterSelectionScript>();
		skins._soundManagerScripts = sound;
		skins.characterMaterial = new Material { name = "Character" };
		skins.charaterTextures = Enumerable.Range(1, 4).Select(i => new Texture { name = "Skin" + i }).ToArray();
		skins.equipImage = Make("EquipImage", false);
		skins.comingSoon_Button = Make("ComingSoon_Button", false);
		skins.comingSoon_Dailog = Make("ComingSoon_Dialog", false);
		// Adding a RectTransform replaces the object's Transform, so hoveImage is also that
		// object's transform.
		skins.hoveImage = Make("HoverImage").AddComponent<RectTransform>();
		var levelButtons = new Transform[10];
		for (int i = 0; i < levelButtons.Length; i++)
		{
			levelButtons[i] = Make("Level" + (i + 1) + "_Button").AddComponent<RectTransform>();
			// Button i sits at x = 100 * (i + 1): Level5_Button, at index 4, is at (500, -50, 0).
			levelButtons[i].position = new Vector3(100 * (i + 1), -50, 0);
		}

		var arrows = scripts.AddComponent<WallArrowAnimation>();
		arrows.arrowArray = Enumerable.Range(0, 4).Select(i => Make("Arrow" + i, i == 0)).ToArray();
		arrows.delayTime = 0.5f;

		// Activating wakes each added behaviour in the order it was added and runs its Awake now;
		// Start waits for the first frame.
		scripts.SetActive(true);
		return (menu, skins, arrows, levelButtons);
	}

	public static LevelObjectiveCutScenes BuildGamePlay()
	{
		var scripts = Make("GamePlay", false);
		var game = scripts.AddComponent<GameManager>();
		game.cutScenseCamera = Make("CutScenseCamera", false);
		game.cutScenseCamera.AddComponent<SmoothFollow>();
		game.IDC_UI = Make("IDC_UI");
		game.BloodParticle = Make("BloodParticle");
		game.player_UI = Make("Player_UI");
		game.player_Camera = Make("Player_Camera", false);
		game.player = Make("Player", false);

		game._GamePlayScript = scripts.AddComponent<GamePlayScript>();
		game._GamePlayScript.cutScenseCameraPostion = Enumerable.Range(1, 10).Select(i => Make("CutScenseCameraPostion" + i).transform).ToArray();
		game._GamePlayScript.objective_Dialog_UI = Make("Objective_Dialog_UI", false);

		var cutScenes = scripts.AddComponent<LevelObjectiveCutScenes>();
		cutScenes.levelEnemy = Make("LevelEnemy", false);
		cutScenes.cutScenseObject = new[] { Make("CutScenseObject1"), Make("CutScenseObject2") };
		cutScenes.bloodPostion = Make("BloodPostion").transform;
		cutScenes.enemyOnBike = Make("EnemyOnBike", false);

		// Each gameplay behaviour's Awake runs here, after all references are set, so
		// GameManager._instence then points at this scene's manager.
		scripts.SetActive(true);
		return cutScenes;
	}
}
