using UnityEngine;

/// <summary>
/// Walks straight toward the base and attacks what is within range, the player first. attackSpeed
/// is the number of seconds between hits.
/// </summary>
public class Enemy : MonoBehaviour {

	public float speed;
	public int attackDamage;
	public float attackSpeed;
	public float range;

	private Healthwrapper healthWrapper;
	private float lastAttackTime;

	void Start () {
		healthWrapper = GetComponentInChildren<Healthwrapper>();
	}

	/// <summary>
	/// Each hit on the base takes one of its lives, and the game is lost when none are left.
	/// </summary>
	void Update () {
		GlobalVariables globals = GlobalVariables.getInstance();
		if (Vector3.Distance(transform.position, globals.playerPosition) <= range) {
			if (canAttack())
				PlayerMain.instance.GetComponent<PlayerDamageHandler>().onHit(attackDamage);
		} else if (Vector3.Distance(transform.position, globals.basePosition) <= range) {
			globals.baseIsBeeingAttacked = true;
			if (canAttack() && --globals.livesBase <= 0)
				globals.gameLost = true;
		} else {
			transform.position = Vector3.MoveTowards(transform.position, globals.basePosition, speed * Time.deltaTime);
		}
	}

	private bool canAttack() {
		if (Time.time - lastAttackTime < attackSpeed)
			return false;
		lastAttackTime = Time.time;
		return true;
	}

	public void onHit(int damage) {
		healthWrapper.onHit(damage);
		if (healthWrapper.health <= 0) {
			GlobalVariables.getInstance().baseIsBeeingAttacked = false;
			Destroy(gameObject);
		}
	}
}
