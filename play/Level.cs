/*
 * Registers one level builder with the host's Scene and loads it; the builder creates every scene
 * object with its components and wires the references between them. Template objects (tower, earth
 * burst, enemy) are taken out of the scene with Scene.prefab and handed to the scripts that
 * instantiate them. make places a named object, optionally under a parent, health adds a child
 * Health object with its hit points, and box adds a collider.
 */
using UnityEngine;

/// <summary>
/// Builds the level that GUIScript reloads: the player, earth and mineral tiles with a stone, the
/// base and its wrapped form, the wave spawner, the winning door, the HUD and the A* object. Ground
/// level is y = 0. Towers, bursts and enemies are prefabs kept out of the scene.
/// </summary>
public static class Level {

	public const string name = "sandboxPrivetia";

	public static void load() {
		// Registering the builder lets a later Application.LoadLevel with this name rebuild the
		// level from scratch.
		Scene.levels[name] = build;
		Scene.load(name);
	}

	static void build() {
		// Created first: in this host AddComponent runs Awake at once, so getInstance returns this
		// level's object before any other script is added.
		make("GlobalVariables", 0, 0).AddComponent<GlobalVariables>();
		GameObject aStar = make("AStarHandler", 0, 0);
		aStar.AddComponent<AstarPath>();
		aStar.AddComponent<AStarHandler>();

		GameObject player = make("Player", 0, 0);
		player.tag = "Player";
		player.AddComponent<PlayerMovement>();
		player.AddComponent<PlayerMain>().normalTowerPrefab = Scene.prefab(new GameObject("Tower"));
		player.AddComponent<PlayerDamageHandler>();
		player.AddComponent<Animator>();
		player.AddComponent<Rigidbody2D>();
		box(player, false);
		// The bar hangs under the player's Health child, not under the player itself.
		GameObject bar = make("Healthbar", 0, 0, health(player, 100).gameObject);
		bar.AddComponent<SpriteRenderer>();
		Healthbar healthbar = bar.AddComponent<Healthbar>();
		healthbar.width = 100;
		healthbar.height = 10;
		healthbar.offsetY = 0.6f;

		GameObject burst = Scene.prefab(new GameObject("EarthBurst"));
		// Rows y = -1 to -5 and columns x = -6 to 6 give 65 tiles below the player's start at (0,
		// 0).
		for (int y = -1; y >= -5; y--)
			for (int x = -6; x <= 6; x++) {
				// The stone at (1, -1) gets no Digging and no Diggable tag, so it stays a solid
				// block.
				bool stone = x == 1 && y == -1;
				GameObject tile = make(stone ? "Stone" : "Earth", x, y);
				tile.layer = LayerMask.NameToLayer("Obstacles");
				box(tile, false);
				if (stone)
					continue;
				tile.tag = "Diggable";
				Digging digging = tile.AddComponent<Digging>();
				// Row -1 has an empty resource, which addResource rejects; row -2 gives iron and
				// rows -3 to -5 gold.
				digging.resource = y == -1 ? "" : y == -2 ? "iron" : "gold";
				digging.earthBurst = burst;
				tile.AddComponent<Earth>();
			}

		GameObject normalBase = make("Base", -3, 0);
		box(normalBase, true);
		health(normalBase, 100);
		// Sits on the base's spot and stays inactive, so it gets no Start or Update until it is
		// switched on.
		GameObject wrapped = make("WrapedBase", -3, 0);
		WrapedBase wrapedBase = wrapped.AddComponent<WrapedBase>();
		wrapedBase.normalBase = normalBase;
		wrapedBase.player = player;
		wrapedBase.timeToPack = 2;
		wrapedBase.healthWrapper = health(wrapped, 100);
		wrapped.SetActive(false);
		normalBase.AddComponent<BaseMainScript>().wrapedBase = wrapped;

		GameObject enemy = make("Enemy", 0, 0);
		enemy.tag = "Enemy";
		Enemy enemyScript = enemy.AddComponent<Enemy>();
		enemyScript.speed = 1;
		enemyScript.attackDamage = 10;
		enemyScript.attackSpeed = 1;
		enemyScript.range = 0.5f;
		box(enemy, true);
		health(enemy, 60);
		SpawnWaves spawnWaves = make("SpawnWaves", 6, 0).AddComponent<SpawnWaves>();
		spawnWaves.timeBetweenWaves = 30;
		// The enemy and its Health child leave the scene and become the template for each wave.
		spawnWaves.enemy = Scene.prefab(enemy);

		GameObject door = make("WinningDoor", 8, 0);
		box(door, false);
		door.AddComponent<WinningDoor>().showWaves = true;

		GameObject hud = make("HUD", 0, 0);
		hud.AddComponent<GUIScript>().spawnWaves = spawnWaves;
		hud.AddComponent<StartWavesGUI>().spawnWaves = spawnWaves;
	}

	static GameObject make(string name, float x, float y, GameObject parent = null) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static Healthwrapper health(GameObject owner, int health) {
		Healthwrapper wrapper = make("Health", 0, 0, owner).AddComponent<Healthwrapper>();
		wrapper.maxHealth = wrapper.health = health;
		return wrapper;
	}

	static void box(GameObject g, bool isTrigger) {
		g.AddComponent<Collider2D>().isTrigger = isTrigger;
	}
}
