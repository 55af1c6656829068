/*
 * Publishes the player's position every frame and spawns towers on request. It also auto-attacks
 * one enemy that entered its trigger, at most once every attackSpeed seconds.
 */
using UnityEngine;

public class PlayerMain : MonoBehaviour {

	public static PlayerMain instance;
	public GameObject normalTowerPrefab;
	public int life;
	public GameObject target;
	public int attackDamage;
	/// <summary>
	/// Seconds between attacks rather than a rate, so larger values attack less often.
	/// </summary>
	public float attackSpeed;
	public float lastAttackTime;

	void Start () {
		instance = this;
		life = 100;
		target = null;

		attackDamage = 30;
		attackSpeed = 2.0f;
		lastAttackTime = 0.0f;
	}
	
	void Update () {
		if (target != null && Time.time - lastAttackTime >= attackSpeed) {
			attack();
		}
	
		GlobalVariables.getInstance().playerPosition = this.transform.position;
	}


	public void buildNormalTower(Vector3 position) {
		Instantiate(normalTowerPrefab, position, Quaternion.identity);
	}


	public void attack() {
		if (target != null) {
			target.GetComponent<Enemy>().onHit(attackDamage);
			lastAttackTime = Time.time;
		}
	}

	void OnTriggerEnter2D(Collider2D other) {
		// Keeps the first enemy until it leaves; others entering meanwhile are ignored.
		if (target == null && other.gameObject.tag.Equals("Enemy"))
			target = other.gameObject;
	}

	void OnTriggerExit2D(Collider2D other) {
		if (other.gameObject == target)
			target = null;
	}
}
