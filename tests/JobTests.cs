using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job of the game, played through the level that play builds and the commands of its start.
/// </summary>
public class JobTests {

	public JobTests() {
		Level.load();
		Scene.frame();
	}

	static GlobalVariables globals => GlobalVariables.getInstance();
	static Vector3 player => PlayerMain.instance.transform.position;

	static void play(params string[] commands) {
		foreach (string c in commands)
			Assert.True(Program.command(c));
	}

	[Fact]
	public void digging_a_tile_removes_it_and_puts_its_mineral_into_the_cargo() {
		play("down");
		Assert.Equal(0, globals.cargoElements());
		play("down");
		Assert.Equal(new Vector3(0, -2, 0), player);
		Assert.DoesNotContain(Scene.objects, g => g.name == "Earth" && g.transform.position == new Vector3(0, -2, 0));
		Assert.Equal(2, globals.score);
		Assert.Equal(1, globals.cargoElements());
		Assert.Equal(2, Scene.screen.Count(s => s == "Cargo: 1/10"));
	}
}
