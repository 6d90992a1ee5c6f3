/*
 * Builds the game scene as a new game, runs 100 frames and checks the starting state: level 1, the
 * main camera as the only camera listed here that is enabled, module rooms off, Home Base rooms
 * on, the Home Base raycaster active, and the question count and PT island hidden.
 */
using UnityEngine;
using Xunit;

public class GameSceneTests : HostTest
{
	[Fact]
	public void NewGameStartsAtHomeBase()
	{
		GameScene scene = GameScene.Build();

		Frame(100);

		Assert.Equal(1, Application.loadedLevel);
		Assert.True(scene.MainCamera.camera.enabled);
		foreach (GameObject cam in new[] { scene.QandACamera, scene.JournalCamera, scene.HintsCamera, scene.BuildPlantCamera,
			scene.PTCamera, scene.PlantCamera, scene.PasswordCamera, scene.MenuCamera, scene.LanternCamera })
			Assert.False(cam.camera.enabled, cam.name);
		Assert.All(scene.Rooms, room => Assert.False(room.activeSelf));
		Assert.All(scene.HomeBaseRooms, room => Assert.True(room.activeSelf));
		Assert.True(scene.MainCamera.GetComponent<HomeBaseRaycast>().enabled);
		Assert.False(scene.MainCamera.GetComponent<Mod1Raycast>().enabled);
		Assert.False(scene["GUIQuestionCount"].activeSelf);
		Assert.False(scene.PTGameIsland.activeSelf);
	}
}
