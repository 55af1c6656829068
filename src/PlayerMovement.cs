/*
 * Moves the player one grid cell per input. While idle, it reads the axes, picks one cardinal
 * direction, turns the sprite and linecasts for an Obstacles-layer block ahead. It then advances
 * each frame at walking, digging or base-carrying speed until about one unit is covered, and snaps
 * to the target cell. Hitting a Diggable block collects it, while any other collision sends the
 * step back.
 */
using System.Collections;
using UnityEngine;

public class PlayerMovement : MonoBehaviour {

	/*
	 * Direction的Vector是用逆时针方向来代表角度的
	 */
	private Vector2 right = new Vector2(1,0);
	private Vector2 up = new Vector2(0,1);
	private Vector2 left = new Vector2(-1,0);
	private Vector2 down = new Vector2(0,-1);
	/// <summary>
	/// Maps each unit direction vector to its z rotation in degrees; rotate subtracts two entries
	/// to get the turn.
	/// </summary>
	private Hashtable directions;

	/// <summary>
	/// Units per second, so a one-unit walk takes about 0.28 s and a dig about 0.83 s; carrying the
	/// base cuts either speed to 30%.
	/// </summary>
	private float maxSpeed = 3.6f;
	private float diggingSpeed = 1.2f;
	private Rigidbody2D rigidBody;

	private Animator animator;

	private Vector2 currentDirection;
	private Vector2 direction;
	/// <summary>
	/// Start of the current step; Update ends the step at 0.98 units from it.
	/// </summary>
	public Vector3 lastPosition;
	public Vector3 targetPosition;
	private bool moving;
	private bool rotating;
	public bool digging;
	private bool input;
	public bool carryingBase;

	private float lastTimeResourceCollected;

	void Start () {
		animator = GetComponent<Animator>();
		lastPosition = transform.position;
		targetPosition = transform.position;
		currentDirection = right;


		//rotate.z: 0 degrees, direction: right
		//rotate.z: 90 degrees, direction: up
		//rotate.z: 180 degrees, direction: left
		//rotate.z: 270 degrees, direction: down
		directions = new Hashtable();
		directions.Add(right,0);
		directions.Add(up,90);
		directions.Add(left,180);
		directions.Add(down,270);

		lastTimeResourceCollected = -10;
	}

	void Update () {
		animator.SetFloat("Speed", 0);

		if (!moving) {
			getInput();
			if (input) {
				rotate();
				//只有前面有石头墙时才会挖掘
				digging = Physics2D.Linecast(transform.position, targetPosition, 1 << LayerMask.NameToLayer("Obstacles"));
				//拿着base不能挖掘
				if(digging && !carryingBase) {
					animator.SetBool("Digging", digging);
					moving = true;
				} 
				//不挖掘的话就移动
				if(!digging) {
					moving = true;
				}
			}
		}
		
		if (moving) {
			float step = 0;

			if(digging)
				step = diggingSpeed * Time.deltaTime;
			else
				step = maxSpeed * Time.deltaTime;
				
			if(carryingBase)
				step *= 0.3f;

			move(direction*step);

			animator.SetFloat("Speed", step);
			//运动距离足够远时停止
			if(Vector3.Distance(transform.position, lastPosition)>= 0.98f){
				transform.position = targetPosition;
				moving = false;
				digging = false;
				animator.SetBool("Digging", digging);
			}
		}
	}

	/*
	 *接收输入 
	 * */
	private void getInput(){
		//保持偏移量
		lastPosition = transform.position;

		// Only the chosen axis's sign is used, so direction is one of the four table keys and the
		// target is exactly one unit away.
		if(Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0)
		{
			if(moveHorizontal())
			{
				//direction是用来运动的，但是只能取(1,0),(-1,0),(0,1),(0,-1)
				direction = new Vector2(Mathf.Sign(Input.GetAxis("Horizontal")),0);
				targetPosition = new Vector3(transform.position.x+direction.x, transform.position.y+direction.y,
					transform.position.z);
				input = true;
			}
			else
			{
				direction = new Vector2(0,Mathf.Sign(Input.GetAxis("Vertical")));
				targetPosition = new Vector3(transform.position.x+direction.x, transform.position.y+direction.y,
					transform.position.z);
				input = true;
			}
		}
		else
			input = false;
	}

	private void move(Vector2 deltaPosition){
		transform.position = new Vector2(deltaPosition.x + transform.position.x,
		                                 deltaPosition.y + transform.position.y);
		}

	private bool moveHorizontal(){

		if (Input.GetAxis ("Horizontal") == 0) 
			return false;

		if (Input.GetAxis ("Vertical") == 0) 
			return true;

		var directionX = new Vector3 (transform.position.x + Mathf.Sign(Input.GetAxis ("Horizontal")), 
		                             transform.position.y, transform.position.z);

		bool obstacleXAxis = Physics2D.Linecast (transform.position, directionX, 1<<LayerMask.NameToLayer("Obstacles"));

		var directionY = new Vector3(transform.position.x, 
			transform.position.y + Mathf.Sign(Input.GetAxis ("Vertical")), transform.position.z);
		
		bool obstacleYAxis = Physics2D.Linecast(transform.position, directionY, 1<<LayerMask.NameToLayer("Obstacles"));

		//如果只有y方向有石块限制， 则往x方向移动
		if (obstacleYAxis && !obstacleXAxis)
			return true;

		//如果仅仅是x方向有石块限制，则往y方向移动
		if (!obstacleYAxis && obstacleXAxis)
			return false;

		// Reached when both axes are blocked or both are free; equal magnitudes go horizontal.
		return Mathf.Abs (Input.GetAxis ("Horizontal")) >= Mathf.Abs (Input.GetAxis ("Vertical"));

	}

	private void rotate(){
		//方向变了，才需要旋转
		rotating = (currentDirection != direction);
		if(rotating)
		{
			// For example, from up (90) to right (0) gives -90, a clockwise quarter turn about z.
			int deltaDegree = (int)directions[direction]-(int)directions[currentDirection];
			transform.Rotate(new Vector3(0,0,1),deltaDegree);
			//更新方向
			currentDirection = direction;
		}
	}

	void OnCollisionEnter2D(Collision2D collision){
		var hittedObject = collision.collider.gameObject;
		if(hittedObject.tag == "Diggable"){
			var diggable = hittedObject.GetComponent<Digging>();
			if (diggable.playerIsDigging()){
				lastTimeResourceCollected = Time.time;
			}
		}
		else{
			// Start and target swap, so after a hit 0.3 units in, the player walks back until 0.98
			// from the old target, then snaps to the start cell.
			direction = -direction;
			rotate();
			Vector2 t = lastPosition;
			lastPosition = targetPosition;
			targetPosition = t;
		}
	}


	void OnGUI(){
		if (lastTimeResourceCollected + 2 > Time.time) {
			GUI.color = Color.white;
			GUI.skin.label.fontSize = 12;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;

			var pos = Camera.main.WorldToScreenPoint (transform.position);
			GUI.Label (new Rect (pos.x - 50, pos.y - 80, 100, 50), "Cargo: "
        		+ GlobalVariables.getInstance ().cargoElements () + "/" + GlobalVariables.getInstance ().cargoSize);
		}
	}



}
