/*
 * Drives the game's scripts through the engine's frame loop and checks what they show, hide, print
 * and load. The constructor clears the scene and captures standard output, so each test starts
 * with no objects, behaviours or pending calls and reads only its own lines through Lines.
 * PlayerPrefs and static fields are not reset, so values they hold carry over to later tests.
 * OpenLevel clears the scene, sets the level, builds the gameplay scene and runs one frame so that
 * Start has run.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Utility;
using Xunit;

// One class, so the tests run one after another: the engine stand-in's state is static.
public class GameTests
{
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		// This also sets activeSceneIndex back to 0, which the loading test relies on.
		SceneManager.LoadSceneAsync(0);
		Console.SetOut(output);
	}

	string[] Lines() => output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);

	static LevelObjectiveCutScenes OpenLevel(int level)
	{
		SceneManager.LoadSceneAsync(1);
		// The level is set after the clear and before the build, so the new scene's Awake and
		// Start read it.
		GameConstants.levelNo = level;
		var cutScenes = Scenes.BuildGamePlay();
		Engine.Frame();
		return cutScenes;
	}

	[Fact]
	public void StoreLinksOpenTheirPages()
	{
		GameUtilities.rateUsLink();
		GameUtilities.moreAppsLink();
		GameUtilities.PrivacyPolicyLink();
		Assert.Equal(new[] {
			"open URL: https://play.google.com/store/apps/details?id=" + GameUtilities.PACKAGE_NAME + "&hl=en",
			"open URL: " + GameUtilities.MORE_APPS_URL,
			"open URL: " + GameUtilities.PRIVACY_URL }, Lines());
	}

	[Fact]
	public void EscapeOpensTheExitDialog()
	{
		var menu = Scenes.BuildMainMenu().menu;
		Engine.Frame();
		Assert.Empty(Lines());
		Engine.Frame(KeyCode.Escape);
		// The Escape frame is expected to print the click sound first and then the interstitial
		// request.
		Assert.Equal(new[] { "sound: buttonClick", "interstitial: " + MoPubManager.interstitial_MM }, Lines());
		Assert.False(menu.mainMenu_UI.activeSelf);
		Assert.True(menu.exitDialog_UI.activeSelf);

		menu.NoExitButton_OnClick();
		Assert.True(menu.mainMenu_UI.activeSelf);
		Assert.False(menu.exitDialog_UI.activeSelf);
		menu.YesExitButton_OnClick();
		Assert.Equal("quit", Lines().Last());
	}

	[Fact]
	public void LevelSelectionOpens()
	{
		var menu = Scenes.BuildMainMenu().menu;
		var appearance = UIControl.instence.levelSelection_Animation["LevelSelectionAppearance"];
		// The speed is set to -1 first, so the check for 1 shows that opening level selection
		// resets it.
		appearance.speed = -1;
		menu.LevelSelectButton_OnClick(0);
		Assert.False(menu.mainMenu_UI.activeSelf);
		Assert.True(menu.levelSelection_UI.activeSelf);
		Assert.Equal(1, appearance.speed);
		Assert.True(UIControl.instence.levelSelection_Animation.isPlaying);

		SceneManager.LoadSceneAsync(0);
		// Rebuilding with this flag set checks that the menu opens straight on level selection and
		// clears the flag.
		MainMenuScript.comingForRobotSelection = true;
		menu = Scenes.BuildMainMenu().menu;
		Assert.False(menu.mainMenu_UI.activeSelf);
		Assert.True(menu.levelSelection_UI.activeSelf);
		Assert.False(MainMenuScript.comingForRobotSelection);
	}

	[Fact]
	public void SkinsShowOwnershipAndTheHoverFollowsTheButton()
	{
		var (_, skins, _, levelButtons) = Scenes.BuildMainMenu();
		skins.PressedColorButton_OnClick(2);
		Assert.True(skins.comingSoon_Button.activeSelf);
		Assert.True(skins.comingSoon_Dailog.activeSelf);
		Assert.False(skins.equipImage.activeSelf);
		Assert.Same(skins.charaterTextures[1], skins.characterMaterial.mainTexture);
		skins.CancelComingSoon_Dialog();
		Assert.False(skins.comingSoon_Dailog.activeSelf);

		// PlayerPrefs lives in memory for the whole run, so color3 stays owned in any later test.
		PlayerPrefs.SetInt("color3", 1);
		skins.PressedColorButton_OnClick(3);
		Assert.True(skins.equipImage.activeSelf);
		Assert.False(skins.comingSoon_Button.activeSelf);
		Assert.Same(skins.charaterTextures[2], skins.characterMaterial.mainTexture);

		skins.ChangeHove(levelButtons[4]);
		Assert.Same(levelButtons[4], skins.hoveImage.parent);
		Assert.Equal(levelButtons[4].position, skins.hoveImage.position);
	}

	[Fact]
	public void LoadingShowsItsScreenThenLoadsTheScene()
	{
		var loading = Scenes.BuildMainMenu().menu.loadingScript;
		loading.SimpleLoading(1);
		// Ms(0.99) is 990, so 99 frames run; the one 10 ms frame after that reaches 1.00 s and
		// shows the screen.
		Engine.Run(0.99f);
		Assert.False(loading.loadingScreen.activeSelf);
		Engine.Run(0.01f);
		Assert.True(loading.loadingScreen.activeSelf);
		Engine.Run(0.99f);
		// At 1.99 s the scene is still 0; the next frame, at 2.00 s, makes it 1.
		Assert.Equal(0, SceneManager.activeSceneIndex);
		Engine.Run(0.01f);
		Assert.Equal(1, SceneManager.activeSceneIndex);
	}

	[Fact]
	public void WallArrowStepsEachDelayAndWraps()
	{
		var arrows = Scenes.BuildMainMenu().arrows;
		Engine.Frame();
		// Select is lazy, so the 0.5 s runs happen while Assert.Equal enumerates it. Each run is
		// 50 frames, and each string lists the arrows' active flags in order.
		var shown = Enumerable.Range(0, 5).Select(_ => {
			Engine.Run(0.5f);
			return string.Concat(arrows.arrowArray.Select(arrow => arrow.activeSelf ? 1 : 0));
		});
		Assert.Equal(new[] { "0100", "0010", "0001", "1000", "0100" }, shown);
	}

	[Fact]
	public void LevelOpeningsHandControlToThePlayer()
	{
		var cutScenes = OpenLevel(1);
		var game = GameManager._instence;
		Assert.Same(game._GamePlayScript.cutScenseCameraPostion[0], game.cutScenseCamera.GetComponent<SmoothFollow>().target);
		Assert.True(game.cutScenseCamera.activeSelf);
		Assert.False(game.player_UI.activeSelf);
		// Counted from the frame OpenLevel ran, the IDC UI stays hidden through 7.39 s and shows
		// on the frame at 7.40 s.
		Engine.Run(7.39f);
		Assert.False(game.IDC_UI.activeSelf);
		Engine.Run(0.01f);
		Assert.All(new[] { game.player_UI, game.player_Camera, game.player, game.IDC_UI, cutScenes.levelEnemy, game._GamePlayScript.objective_Dialog_UI },
			shown => Assert.True(shown.activeSelf));
		Assert.False(game.cutScenseCamera.activeSelf);
		Assert.DoesNotContain(cutScenes.cutScenseObject, cutScenseObject => cutScenseObject.activeSelf);
		Engine.Run(1);
		// One second after the handover, nine blood particle copies are expected.
		Assert.Equal(9, Engine.objects.Count(made => made.name == "BloodParticle(Clone)"));

		cutScenes = OpenLevel(2);
		game = GameManager._instence;
		Assert.False(game.cutScenseCamera.activeSelf);
		// Level 2 is expected to skip the cut scene and give control at once.
		Assert.True(game.IDC_UI.activeSelf && game.player.activeSelf && cutScenes.enemyOnBike.activeSelf);

		OpenLevel(3);
		game = GameManager._instence;
		// Level 3 is expected to hand over at 6.00 s, not before.
		Engine.Run(5.99f);
		Assert.False(game.IDC_UI.activeSelf);
		Engine.Run(0.01f);
		Assert.True(game.IDC_UI.activeSelf);
	}
}
