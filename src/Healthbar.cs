/*
 * Scales the sprite's width by the parent Healthwrapper's health fraction, after lifting it by
 * offsetY once at start.
 */
using UnityEngine;

public class Healthbar : MonoBehaviour {

    public int width;
	public int height;
	public float offsetY;

	private Healthwrapper healthWrapper;
	private SpriteRenderer renderer;

	void Start () {
		healthWrapper = gameObject.GetComponentInParent<Healthwrapper>();
        renderer = gameObject.GetComponent<SpriteRenderer>();
		transform.position = new Vector3 (transform.position.x, transform.position.y + offsetY, transform.position.z);
    
	}

	void Update () {
        // Zoom scale
        float t = Mathf.Max(healthWrapper.health, 0);
        // X scale is width/100 times health/maxHealth, so width 100 at 50 of 100 health gives 0.5;
        // negative health counts as 0.
        renderer.transform.localScale = new Vector3((((float)width / 100) * t / healthWrapper.maxHealth), ((float)height / 100       ), 0);
    }
}
