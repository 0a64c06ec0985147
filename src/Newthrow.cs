/*
 * Drives one bowling ball: touching it drags it sideways, an upward swipe throws it, and timed
 * invokes hide the ball and then reset it for the next throw. Count tallies resets, and both input
 * and resets stop once it reaches 21. The static thrown flag blocks a second throw until invoked
 * clears it. ThrowBall also raises flags on Score10, StrikeSpare and SpareAnimScript. The view
 * passes from camera1 to camera2 down the lane and to camera3 on reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class Newthrow : MonoBehaviour
{
	private bool sliderbool;
	/// <summary>
	/// Shared tally of ball resets; invoked adds one per call, and both Update and invoked stop
	/// acting at 21.
	/// </summary>
	public static int Count;
	public AudioClip ballthrowsound;
	public AudioClip ballcollidesound;
	public Camera camera1;
	public Camera camera2;
	public Camera camera3;

	private bool dragging = false;
	public float BallSpeed = 20;
	Vector3 offset;
	public Text draghor;
	public Text dragvert;
	public Text speedvert;
	public Image finger1;
	public Image finger2;
	public Image finger3;
	private Vector3 originalRotationValue;
	private Transform toDrag;
	Vector2 startPos;
	private bool camerachange = true;
	/// <summary>
	/// Minimum vertical travel in screen pixels between touch start and release for the release to
	/// count as a throw.
	/// </summary>
	private float minSwipeDistY = 200;
	void Awake()
	{	
		// Zeroes the shared statics so a reloaded scene starts a fresh game, since static values
		// survive scene loads.
		Count = 0;
		thrown = false;
		Counting.counts = 0;
		Counting.counts1 = 0;
		Counting.counts2 = 0;
		Counting.counts3 = 0;
		Counting.counts4 = 0;
		Counting.counts5 = 0;
		Counting.counts6 = 0;
		Counting.counts7 = 0;
		Counting.counts8 = 0;
		Counting.counts9 = 0;
		Counting.counts10 = 0;
		Counting.counts11 = 0;
		ScoreOnScreen.ForText20 = true;
		ScoreOnScreen.instance21 = false;
		ScoreOnScreen.scoreFor21 = false;
		rigidbody.freezeRotation = false;
	}
	// Use this for initialization
	
	void Start ()
	{
		Application.targetFrameRate = 60;
		QualitySettings.vSyncCount = 0;
		QualitySettings.antiAliasing = 0;
		QualitySettings.shadowCascades = 0;
		QualitySettings.shadowDistance = 25;
		sliderbool = true;
		dragvert.enabled = false;
		finger2.enabled = false;
		speedvert.enabled = false;
		finger3.enabled = false;
		gameObject.transform.eulerAngles = new Vector3 (0.0f,0.0f,0.0f);
		camera2.enabled = false;
		originalRotationValue = gameObject.transform.eulerAngles;
		rigidbody.drag = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(camerachange){
			// Hands off from camera1 to camera2 once camera1 passes z 2.64; camerachange stops
			// repeats until ThrowBall re-arms it.
			if (camera1.transform.position.z >= 2.64) {
				camera2.enabled = true;
				camera1.enabled = false;
				camerachange = false;
			} 
		}

		Vector3 v3 = transform.position;
		// Keeps the ball between the start line at -5.74 and 7 along z.
		v3.z = Mathf.Clamp(transform.position.z, -5.74f, 7f);
		transform.position = v3;
		
		if(Count < 21)
		{
			// Any touch count other than one cancels a drag, so multi-touch never moves the ball.
			if(Input.touchCount != 1)
			{
				dragging = false;
				return;
			}
			
			Touch touch = Input.touches[0];
			Vector3 pos = touch.position;
			
			if(touch.phase == TouchPhase.Began)
			{
				startPos = touch.position;
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(pos);
				if( Physics.Raycast(ray, out hit) && hit.collider.CompareTag("Player"))
				{
					toDrag = hit.transform;
					// Projects the finger's x at a fixed screen height and depth 1; the offset
					// keeps the grabbed point under the finger instead of snapping the ball's
					// centre to it.
					Vector3 v3Pos = new Vector3(pos.x, 42 , 1);
					v3Pos  = Camera.main.ScreenToWorldPoint(v3Pos);
					offset = toDrag.position - v3Pos;
					dragging = true;
				}
				if(finger1 || draghor) 
				{
					Destroy(finger1);
					Destroy(draghor);
					dragvert.enabled = true;
					finger2.enabled = true;
				}
				
			}
			
			if(dragging && touch.phase == TouchPhase.Moved)
			{
				Vector3 v3Pos = new Vector3(Input.mousePosition.x, 42 , 1);
				v3Pos  = Camera.main.ScreenToWorldPoint(v3Pos);
				toDrag.position = v3Pos + offset;
				
				// Past either edge the ball snaps back to that edge on the start line and the drag
				// ends, so the player must touch again.
				if(toDrag.transform.position.x >= 0.853f){
					gameObject.transform.position = new Vector3(0.853f, 0.135f, -5.74f);
					dragging = false;
				}
				if(toDrag.transform.position.x <= -0.889f){
					gameObject.transform.position = new Vector3(-0.889f , 0.135f ,-5.74f);
					dragging = false;
				}
				
				
				
				
			}
			if(dragging)
				
				
			{
				
				if(touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
					
				{ // when finger stop touching the ball in upward direction, below statements will execute;
					
					
					// Only vertical travel counts: a release 250 px above the start passes the 200
					// px check and throws, while one 250 px below passes too but Sign gives -1 and
					// nothing is thrown.
					float swipeDistVertical = ( new Vector3(0,touch.position.y,0) - new Vector3(0,startPos.y,0) ).magnitude;
					
					if(swipeDistVertical > minSwipeDistY)
					{
						float swipeValue = Mathf.Sign(touch.position.y - startPos.y);
						if(swipeValue > 0f)
						{
							Debug.Log ("Up");
							ThrowBall();
						}
					}
					
					dragging = false;
				}
				
			}
		}
	}
	
	
	void OnCollisionEnter(Collision other){if(other.gameObject.CompareTag("Pins")){
			
			
			
			// On a pin hit, drag 2 and frozen rotation slow the ball and stop it spinning until
			// invoked restores them.
			rigidbody.drag = 2;
			rigidbody.freezeRotation = true;
			
			// Pushes the hit pin away from the ball's position with an impulse of strength 1 and
			// radius 10.
			other.rigidbody.AddExplosionForce(1f , transform.position, 10f , 0.0f , ForceMode.Impulse);
			audio.PlayOneShot(ballcollidesound);
		}
	}
	
	public void BallThrowSpeed(float newBallSpeed)
	{
		BallSpeed = newBallSpeed;
	}
	public void cameraMethod(){
		camera2.enabled = true;
		camera1.enabled = false;
	}
	public void cameraMethodTwo(){
		camera1.enabled = false;
		camera3.enabled = true;
		camera2.enabled = false;
	}
	public void IsKinematicMethod(){
		gameObject.rigidbody.isKinematic = false;
	}
	public void DestroySpeedvert(){
		speedvert.enabled = false;
		finger3.enabled = false;
	}
	public void invoked(){
		
		if(Count < 21)
			
		{
			
			if(sliderbool){ //Once the speed hints are shown sliderbool stays false till the game is restarted.
				if(speedvert || finger3) // Shows the speed slider text and arrow image the first time
				{
					speedvert.enabled = true;
					finger3.enabled = true;
					sliderbool = false;
				}
			}
			
			if(speedvert || finger3 || sliderbool) // Hides the speed hints again after 4 seconds
			{
				Invoke("DestroySpeedvert",4f);
			}
			gameObject.SetActive(true);
			// The ball stays kinematic, as destroySphere left it, for one second before
			// IsKinematicMethod releases it.
			Invoke("IsKinematicMethod" , 1f);
			
			gameObject.transform.position = new Vector3(0, 0.135f, -5.7f);
			gameObject.transform.eulerAngles = new Vector3(0.0f,0.0f,0.0f);
			
			gameObject.transform.eulerAngles = originalRotationValue;
			
			rigidbody.drag = 0;
			rigidbody.freezeRotation = false;
			Count ++;
			Debug.Log(Count);
			thrown = false;
			
			
			camera2.enabled = false;
			camera3.enabled = true;
			
		}
		
	}
	
	/// <summary>
	/// Set by ThrowBall and cleared by invoked or the pause menu; while true, a swipe does nothing.
	/// </summary>
	public static bool thrown = false;
	
	public void destroySphere()
	{
		gameObject.rigidbody.isKinematic = true;
		gameObject.transform.eulerAngles = originalRotationValue;
		gameObject.SetActive(false);
	}
	
	public void ThrowBall()
	{
		if(!thrown)
		{
			gameObject.rigidbody.isKinematic = false;
			audio.PlayOneShot(ballthrowsound);
			
			
			
			thrown = true;
			Score10.pinsAnimBool = true;
			StrikeSpare.StrikeBool = true;
			SpareAnimScript.SpareBool = true;
			
			// Re-arms the one-time camera1-to-camera2 handoff in Update for this throw.
			camerachange = true;
			
			// The forward impulse equals BallSpeed, 20 by default or whatever value BallThrowSpeed
			// last received.
			rigidbody.AddForce(new Vector3(0, 0, BallSpeed), ForceMode.Impulse);
			
			// Hides the ball 6.9 s after release, and invoked resets it at 10 s, so the ball is
			// inactive for about 3 s.
			Invoke("destroySphere", 6.9f);
			Invoke("invoked", 10f);
			
			
			
			if(dragvert || finger2){
				Destroy(dragvert);
				Destroy(finger2);}
			
		}
	}
	
	
	
}
