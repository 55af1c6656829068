using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// State of one level: score, money, cargo, the base's lives, the wave and the game's state, and
/// the positions that the player and the base publish. Each level's Awake stores it, so reloading
/// the level resets it.
/// </summary>
public class GlobalVariables : MonoBehaviour {

	public int score;
	public int money = 0;
	public int cargoSize = 10;
	public int livesBase = 10;
	public int wave;
	public bool gameStarted;
	public bool gameLost;
	public bool baseIsBeeingAttacked;
	public Vector3 basePosition;
	public Vector3 playerPosition;

	private static GlobalVariables instance;
	private List<string> cargo = new List<string>();

	void Awake() {
		instance = this;
	}

	public static GlobalVariables getInstance() {
		return instance;
	}

	/// <summary>
	/// A tile with an empty resource adds nothing, and a full cargo takes nothing.
	/// </summary>
	public bool addResource(string resource) {
		if (string.IsNullOrEmpty(resource) || cargoIsFull())
			return false;
		cargo.Add(resource);
		return true;
	}

	public int cargoElements() {
		return cargo.Count;
	}

	public bool cargoIsFull() {
		return cargoElements() >= cargoSize;
	}

	/// <summary>
	/// Each mineral gives 10 money, and the cargo is emptied.
	/// </summary>
	public void sellMinerals() {
		money += cargo.Count * 10;
		cargo.Clear();
	}

	public void buyLargerCargo() {
		if (money >= 150) {
			money -= 150;
			cargoSize += 10;
		}
	}

	public void buildNormalTower() {
		if (money >= 100) {
			money -= 100;
			PlayerMain.instance.buildNormalTower(playerPosition);
		}
	}

	/// <summary>
	/// Whole units below ground level, which is y = 0.
	/// </summary>
	public int PlayerBelowGroundLevel() {
		return (int)-playerPosition.y;
	}

	public void startGame() {
		gameStarted = true;
	}
}
