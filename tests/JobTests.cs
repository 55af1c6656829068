/*
 * Plays the game through Program.command, the same path as the console, and checks positions,
 * globals and the recorded screen lines. The engine host keeps its state in statics (Scene, Time,
 * Input, GUI), so tests must not run in parallel. Each test gets a freshly built level from the
 * constructor, but Time.time keeps growing from test to test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job of the game, played through the level that play builds and the commands of its start.
/// </summary>
public class JobTests {

	/// <summary>
	/// xUnit makes a new instance for every test, so each one rebuilds the level; the first frame
	/// runs Start on every script.
	/// </summary>
	public JobTests() {
		Level.load();
		Scene.frame();
	}

	static GlobalVariables globals => GlobalVariables.getInstance();
	static Vector3 player => PlayerMain.instance.transform.position;

	/// <summary>
	/// Asserting each command catches a mistyped command, which would otherwise be skipped without
	/// any sign.
	/// </summary>
	static void play(params string[] commands) {
		foreach (string c in commands)
			Assert.True(Program.command(c));
	}

	static GameObject find(string name) => Scene.objects.FirstOrDefault(g => g.name == name);

	/// <summary>
	/// The enemy template was taken out of Scene.objects, so only spawned enemies are counted.
	/// </summary>
	static int enemies => Scene.objects.Count(g => g.tag == "Enemy");

	[Fact]
	public void walking_moves_one_grid_step_per_input_and_turns_to_face_it() {
		play("right");
		Assert.Equal(new Vector3(1, 0, 0), player);
		play("up");
		Assert.Equal(new Vector3(1, 1, 0), player);
		Assert.Equal(90, PlayerMain.instance.transform.eulerAngles.z);
		play("left");
		Assert.Equal(new Vector3(0, 1, 0), player);
		Assert.Equal(180, PlayerMain.instance.transform.eulerAngles.z);
	}

	[Fact]
	public void digging_a_tile_removes_it_and_puts_its_mineral_into_the_cargo() {
		// The first step digs the tile at (0, -1), whose empty resource adds nothing; the second
		// digs iron at (0, -2).
		play("down");
		Assert.Equal(0, globals.cargoElements());
		Assert.Single(Scene.screen, "Cargo: 0/10");
		play("down");
		Assert.Equal(new Vector3(0, -2, 0), player);
		Assert.DoesNotContain(Scene.objects, g => g.name == "Earth" && g.transform.position == player);
		Assert.Equal(2, globals.score);
		Assert.Equal(1, globals.cargoElements());
		Assert.Equal(2, Scene.screen.Count(s => s == "Cargo: 1/10"));
	}

	[Fact]
	public void the_player_bounces_off_a_stone_and_the_door() {
		// After digging to (0, -1), the step right would land on the stone at (1, -1), so the
		// player stays.
		play("down", "right");
		Assert.Equal(new Vector3(0, -1, 0), player);
		Assert.NotNull(find("Stone"));
		// Back up to (0, 0), eight steps right stop at x = 7, next to the door at x = 8.
		play("up", "right", "right", "right", "right", "right", "right", "right", "right");
		Assert.Equal(new Vector3(7, 0, 0), player);
	}

	[Fact]
	public void a_full_cargo_takes_nothing_but_tiles_are_still_dug() {
		// With room for one item: the empty first tile adds nothing, iron fills the cargo, and the
		// gold of the third tile is refused.
		globals.cargoSize = 1;
		play("down", "down", "down");
		Assert.Equal(new Vector3(0, -3, 0), player);
		Assert.Equal(3, globals.score);
		Assert.Equal(1, globals.cargoElements());
		Assert.Contains("Cargo is full", Scene.screen);
	}

	[Fact]
	public void entering_the_base_sells_the_cargo_and_opens_the_shop_until_the_player_leaves() {
		globals.addResource("gold");
		// The base stands at x = -3, three steps left; one gold sells for 10.
		play("left", "left", "left");
		Assert.Equal(10, globals.money);
		Assert.Equal(0, globals.cargoElements());
		Assert.Contains("Shop:", Scene.screen);
		play("right");
		Assert.DoesNotContain("Shop:", Scene.screen);
	}

	[Fact]
	public void the_shop_sells_a_larger_cargo() {
		globals.money = 160;
		// 160 - 150 leaves 10, and the cargo grows from 10 to 20; the extra frame lets the HUD
		// draw the new size.
		play("left", "left", "left", "click Buy larger Cargo (150)", "wait 0.02");
		Assert.Equal(10, globals.money);
		Assert.Contains("Cargo: 0/20", Scene.screen);
	}

	[Fact]
	public void a_tower_is_built_at_the_player() {
		globals.money = 100;
		play("right", "click Build tower (100)");
		Assert.Equal(0, globals.money);
		Assert.Equal(new Vector3(1, 0, 0), find("Tower").transform.position);
	}

	[Fact]
	public void the_wrapped_base_keeps_its_health_and_follows_the_player_after_packing() {
		find("Base").GetComponentInChildren<Healthwrapper>().health = 70;
		play("left", "left", "left", "click wrap up base", "wait 1");
		GameObject wrapped = find("WrapedBase");
		Assert.False(find("Base").activeSelf);
		Assert.Equal(70, wrapped.GetComponentInChildren<Healthwrapper>().health);
		Assert.False(wrapped.GetComponent<WrapedBase>().isBeeingCarried);
		play("wait 1.5");
		Input.axes["Horizontal"] = 1;
		Scene.frame();
		Input.axes.Clear();
		Scene.run(0.5f);
		Assert.True(player.x < -2.4f);
		play("wait 0.5", "down");
		Assert.Equal(new Vector3(-2, 0, 0), player);
		Assert.Equal(player, wrapped.transform.position);
		Assert.Equal(player, globals.basePosition);
	}

	[Fact]
	public void building_up_the_base_restores_it_beside_the_player_and_packing_waits_again() {
		play("left", "left", "left", "click wrap up base", "wait 2.5", "right");
		WrapedBase wrapped = find("WrapedBase").GetComponent<WrapedBase>();
		wrapped.setHealth(40);
		play("click Build up base again", "wait 0.02");
		GameObject normalBase = find("Base");
		// The player stands at (-2, 0) after the step right, and the base comes back half a unit
		// right of and above it.
		Assert.Equal(new Vector3(-1.5f, 0.5f, 0), normalBase.transform.position);
		Assert.Equal(40, normalBase.GetComponent<BaseMainScript>().healthWrapper.health);
		Assert.False(PlayerMain.instance.GetComponent<PlayerMovement>().carryingBase);
		Assert.False(wrapped.gameObject.activeSelf);
		play("click wrap up base", "wait 1");
		Assert.False(wrapped.isBeeingCarried);
	}

	[Fact]
	public void waves_come_on_a_timer_with_as_many_enemies_as_their_number() {
		play("down", "click Start Waves", "wait 0.5");
		Assert.Contains("Next Wave in:29", Scene.screen);
		play("wait 30");
		Assert.Contains("Wave: 1", Scene.screen);
		// Wave 1 brings one enemy and wave 2 two more, so 3 in all: at speed 1 an enemy from x = 6
		// needs 8.5 s to come within 0.5 of the base at x = -3, and none has been killed.
		Assert.Equal(1, enemies);
		play("wait 30");
		Assert.Contains("Wave: 2", Scene.screen);
		Assert.Equal(3, enemies);
	}

	[Fact]
	public void enemies_walk_to_the_base_and_take_its_lives_until_the_game_is_lost() {
		// Standing at (0, -1) keeps the player out of the enemy's 0.5 range. The first enemy
		// spawns after about 30 s and reaches the base about 8.5 s later; one hit a second leaves
		// 8 or 9 lives at 39.5 s.
		play("down", "click Start Waves", "wait 39.5");
		Assert.Contains("Base is beeing attacked!", Scene.screen);
		Assert.InRange(globals.livesBase, 8, 9);
		play("wait 10");
		Assert.True(globals.gameLost);
		Assert.Contains("You lost the game!", Scene.screen);
	}

	[Fact]
	public void the_player_and_an_enemy_fight_until_one_dies() {
		Healthwrapper health = PlayerMain.instance.GetComponentInChildren<Healthwrapper>();
		health.health = 20;
		// The enemy comes within 0.5 of the player at (0, 0) about 5.5 s after spawning, and its
		// first hit of 10 leaves 20 - 10 = 10.
		play("click Start Waves", "wait 36");
		Assert.Equal(10, health.health);
		play("wait 2");
		Assert.Equal(0, enemies);
		Assert.Equal(0, health.health);
		Assert.True(globals.gameLost);
		play("left");
		Assert.Equal(new Vector3(0, 0, 0), player);
	}

	[Fact]
	public void health_bars_scale_with_health_left() {
		// 50 of 100 health leaves half, so the bar's x scale is 0.5; the second hit of 60 goes
		// past zero, and the scale stops at 0.
		PlayerMain.instance.GetComponent<PlayerDamageHandler>().onHit(50);
		Scene.frame();
		Transform bar = PlayerMain.instance.GetComponentInChildren<Healthbar>().transform;
		Assert.Equal(new Vector3(0.5f, 0.1f, 0), bar.localScale);
		PlayerMain.instance.GetComponent<PlayerDamageHandler>().onHit(60);
		Scene.frame();
		Assert.Equal(0, bar.localScale.x);
	}

	[Fact]
	public void the_hud_shows_money_lives_cargo_depth_wave_and_next_wave() {
		globals.money = 30;
		play("down");
		// Scripts draw in the order their objects were made, so the door's count comes before the
		// HUD and is skipped; one step down is 1 m below ground.
		Assert.Equal(new[] { "Money: 30", "Lives base: 10", "Cargo: 0/10", "1m below ground level", "Build tower (100)", "Wave: 0", "Next Wave in:999" },
			Scene.screen.Skip(1).Take(7));
	}

	[Fact]
	public void the_winning_door_counts_the_waves_left_and_opens_at_wave_25() {
		// 25 - 20 leaves 5 waves to go; at wave 25 the door is gone.
		globals.wave = 20;
		Scene.frame();
		Assert.Equal("5", Scene.screen[0]);
		globals.wave = 25;
		Scene.frame();
		Assert.Null(find("WinningDoor"));
	}

	[Fact]
	public void the_graph_is_rescanned_every_fifth_of_a_second() {
		// One rescan every 0.2 s gives 5 in a second; steps of 0.02 added as floats may let a
		// boundary fall one frame late, so 4 is accepted too.
		play("wait 1");
		Assert.InRange(AstarPath.active.scans, 4, 5);
	}

	[Fact]
	public void holding_r_reloads_the_level() {
		globals.money = 50;
		// R is held one frame and the reload runs at the end of that frame, so dug tiles, score
		// and money are back to their start.
		play("down", "key R");
		Assert.Equal(new Vector3(0, 0, 0), player);
		Assert.Equal(0, globals.score);
		Assert.Equal(0, globals.money);
		Assert.Contains(Scene.objects, g => g.name == "Earth" && g.transform.position == new Vector3(0, -1, 0));
	}

	[Fact]
	public void cargo_shop_and_tower_rules() {
		// An empty resource is refused; a cargo size of 0 counts as full; 149 is under the 150
		// price and 99 under the 100 tower price.
		Assert.False(globals.addResource(""));
		globals.cargoSize = 0;
		Assert.False(globals.addResource("iron"));
		globals.money = 149;
		globals.buyLargerCargo();
		Assert.Equal(0, globals.cargoSize);
		globals.money = 99;
		globals.buildNormalTower();
		Assert.Equal(99, globals.money);
		Assert.Null(find("Tower"));
	}

	[Fact]
	public void with_both_axes_held_a_wall_to_one_side_turns_the_step_to_the_other_axis() {
		// From (0, -1), the stone at (1, -1) blocks the held step right, so the step goes up
		// instead, to (0, 0).
		play("down");
		Input.axes["Horizontal"] = 1;
		play("up");
		Assert.Equal(new Vector3(0, 0, 0), player);
	}
}
