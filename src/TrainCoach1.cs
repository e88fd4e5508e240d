/*
 * Moves a train coach along chains of waypoint transforms every frame, choosing which chain to
 * follow from the layout key in totalTurns and from turn flags read as static fields on
 * GameManager. Each Update first sets the arrival radius and the engine sound from
 * GameManager.speed. Then, unless the game is over, it steps the coach toward entry currentPoint
 * of the chosen array and advances currentPoint once the coach is inside that radius. The coach
 * faces the waypoint either through LookAt or, when Look_Obj is assigned, through an M_ helper
 * that aims Look_Obj and eases the coach's rotation toward it. Start reloads a saved waypoint
 * index from TrainScript after one second, and OnDrawGizmos draws all eight chains in the editor.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// Unity calls Start, Update and OnDrawGizmos on this component. Its own per-frame state is only
/// currentPoint, reachDistance and isSoundOn. The turn state that decides which chain is followed
/// is not stored here: it is read from GameManager on every frame, so whatever GameManager holds at
/// that moment steers the coach.
/// </summary>
public class TrainCoach1 : MonoBehaviour {
	/// <summary>
	/// Update starts and stops this source and rewrites its pitch on every frame from
	/// GameManager.speed, so a pitch set in the inspector never survives the first frame.
	/// </summary>
	public AudioSource trainSound;
	/// <summary>
	/// Layout key, compared case-sensitively with string.Equals against a fixed set of keys in
	/// Update. A value that matches none of them leaves the coach unmoved and unrotated, while the
	/// speed-band and sound logic still run each frame.
	/// </summary>
	public string totalTurns;
	/// <summary>
	/// World-unit radius inside which the current waypoint counts as reached. Update rewrites it
	/// from the speed bands before any movement, so this initial 3 is replaced on the first frame.
	/// </summary>
	float reachDistance = 3f;
	/// <summary>
	/// The chain that every layout ends on once all of its turn flags are set. Its Length is the
	/// only bound checked before any array is indexed with currentPoint, so every side array a
	/// layout selects must hold at least as many entries as the index can reach while that array is
	/// active.
	/// </summary>
	public Transform[] path;
	/// <summary>
	/// Side chains, selected while particular turn flags are clear or set. They share the single
	/// currentPoint index with path, so switching from one array to another continues at the same
	/// index number instead of starting again at 0. Lining up the entries across arrays is what
	/// makes the hand-over smooth.
	/// </summary>
	public Transform[] firstRightPath;	
	public Transform[] firstLeftPath;
	public Transform[] secondRightPath;
	public Transform[] secondLeftPath;
	/// <summary>
	/// thirdLeftPath is read by the "1L2L3L", "1R2L3L4L" and "1L2R3L4L" layouts. thirdRightPath is
	/// read by "1L2R3R4R", "1L2R3R4R5R", "1R2R3R4R" and "1R2R3L4L5R". fourthRightPath is read only
	/// by "1L2R3R4R5R" and "1R2R3R4R".
	/// </summary>
	public Transform[] thirdLeftPath,thirdRightPath,fourthRightPath;
	/// <summary>
	/// Index of the waypoint being approached. Nothing here ever lowers it except the one-time
	/// reload in Delay_SavePoint. In most layouts the arrival test sits outside the bounds check,
	/// so once the index reaches path.Length it keeps increasing by one every frame: distance stays
	/// at its starting 0, which always passes the test.
	/// </summary>
	public int currentPoint;
	/// <summary>
	/// Multiplier on Time.deltaTime that gives the Lerp factor in the M_ helpers. With 3 and a 0.02
	/// s frame the factor is 0.06, so the coach turns through 6% of its remaining angle to the
	/// target on that frame.
	/// </summary>
	float TurnSpeed = 3f;
	/// <summary>
	/// Records that Play has already been called, so the start branch in Update does not restart
	/// the clip from the beginning on every frame. Both stop branches clear it, which allows the
	/// clip to be played again later.
	/// </summary>
	bool isSoundOn;

	[Space(10)]
	public Transform Look_Obj;
	public Transform Follow_Obj;

	/// <summary>
	/// Only launches the delayed read. Update is already running during that second, moving the
	/// coach with whatever currentPoint held at load.
	/// </summary>
	void Start(){

		StartCoroutine (Delay_SavePoint());

	}

	/// <summary>
	/// Waits one second, then replaces currentPoint with TrainScript.SavePoint. WaitForSeconds
	/// counts scaled time, so a Time.timeScale of 0 would hold the coroutine until time runs again.
	/// </summary>
	IEnumerator Delay_SavePoint(){
		yield return new WaitForSeconds (1);
		// Any waypoints advanced during the wait are discarded here. The coach then heads from
		// wherever it stands toward the saved index, closing even a large gap at the normal
		// speed-based rate, because MoveTowards has no jump.
		currentPoint = TrainScript.SavePoint;

		StopCoroutine (Delay_SavePoint());
	}

	/// <summary>
	/// Order matters here. reachDistance is set before the arrival tests further down read it. The
	/// sound block comes before the game-over return, so the stop branch still runs after the game
	/// ends and the clip is silenced.
	/// </summary>
	void Update()
	{
		// The bands are checked from the highest down and the first match wins. Speed 150 fails
		// the 160 test and takes 7. Speed 120 takes 6, and speed 49 falls through to 3. Faster
		// coaches cover more ground per frame, so a wider radius makes them switch to the next
		// waypoint from farther away.
		if(GameManager.speed >= 160)
		{
			reachDistance = 8f;
		}
		else if(GameManager.speed >= 140)
		{
			reachDistance = 7f;
		}
		else if(GameManager.speed >= 100)
		{
			reachDistance = 6f;
		}
		else if(GameManager.speed >= 50)
		{
			reachDistance = 4f;
		}
		else
		{
			reachDistance = 3f;
		}


		//Sound
		if (GameManager.speed <= 50) {
			// Below 50 the pitch scales with speed, and from 50 up it is held at 1. If speed is a
			// floating-point value, 25 gives 0.5. At speed 0 the pitch is 0 whatever the type.
			trainSound.pitch = GameManager.speed / 50;
		} else {
			trainSound.pitch = 1;
		}
		// Play is called once per start, when all of these hold: speed is at least 1, no clip has
		// been started, the SoundOnOff preference is 0, and the game is neither paused nor over.
		// PlayerPrefs.GetInt returns 0 for a missing key, so sound is on until that preference is
		// set to 1.
		if (GameManager.speed >= 1 && isSoundOn == false && PlayerPrefs.GetInt ("SoundOnOff") == 0 && !GameManager.isGamePause && !GameManager.isGameOver) {
			isSoundOn = true;
			trainSound.Play ();
		} else if (GameManager.speed == 0 && isSoundOn == true && PlayerPrefs.GetInt ("SoundOnOff") == 1 || GameManager.isGamePause || GameManager.isGameOver) {
			isSoundOn = false;
			trainSound.Stop ();
		} else if (PlayerPrefs.GetInt ("SoundOnOff") == 1) {
			// A preference of 1 stops the clip every frame whatever the speed. The start branch
			// needs 0, so with 1 the coach stays silent.
			isSoundOn = false;
			trainSound.Stop ();
		}



	//TURNS 

		if (GameManager.isGameOver)
			return;
		// Every layout below follows the same steps: reset distance to 0, pick one array from the
		// turn flags, measure and move toward that array's currentPoint entry, turn the coach,
		// then advance currentPoint if the coach is within reachDistance. This "1L" layout follows
		// firstLeftPath while GameManager.isFirstRightTurn is false, and path once it is true.
		if (totalTurns.Equals ("1L")) {
			// Starting at 0 means that when no array gets selected, the arrival test below still
			// passes and currentPoint advances without the coach moving.
			float distance = 0f;
			// Only path.Length bounds the index here, even though firstLeftPath is the array read
			// while the flag is clear.
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstRightTurn)
				{
				
				// Distance is taken before the move, so arrival is judged from where the coach
				// stood at the start of this frame.
				distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
				// MoveTowards advances at most Time.deltaTime * speed * 0.5 and never overshoots
				// the target. At speed 100 and a 0.02 s frame that is 1 unit, and at speed 0 the
				// coach stays put.
				transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					// The helper runs after the move, so Look_Obj starts from the coach's updated
					// position and aims along the remaining gap.
					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					// LookAt turns the coach to face the waypoint immediately. The helper branch
					// instead eases the rotation over several frames.
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if (GameManager.isFirstRightTurn)
				{
					// When the flag flips, the coach heads for path at the index already reached
					// on firstLeftPath, not for path's first entry.
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			// Worked case: the coach is 5 units from its target at speed 120, which gives a
			// reachDistance of 6, so currentPoint rises here and the next frame targets the
			// following waypoint.
			if (distance <= reachDistance) {
				currentPoint++;
			}

		} else if (totalTurns.Equals ("1L_Turn")) {
			// "1L_Turn" follows firstLeftPath while GameManager.isFirstLeftTurn is false and path
			// once it is true. It has the same shape as "1L" but tests the left flag.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstLeftTurn)
				{
					
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn)
				{

					distance = Vector3.Distance (path[currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path[currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path[currentPoint].transform);
				}
				}
			}
			// If the coach is still far from the waypoint, currentPoint is unchanged and the same
			// waypoint is chased again next frame.
			if (distance <= reachDistance) {
				currentPoint++;
			}

		} else if (totalTurns.Equals ("1L2R")) {
			// For "1L2R": both flags clear selects firstRightPath. isFirstLeftTurn set with
			// isFirstRightTurn clear selects firstLeftPath. Both set selects path. With only
			// isFirstRightTurn set, no case matches, distance stays 0 and currentPoint climbs
			// every frame while the coach stands still.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn)
				{
					
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(!GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn)
				{
					// The flags are tested as a combination on every frame, not as one-off events.
					// If GameManager clears a flag again, the coach goes back to the earlier array
					// at its current index.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn)
				{
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		} else if (totalTurns.Equals ("1R2L")) {
			// For "1R2L": both flags clear selects firstRightPath. isFirstRightTurn alone selects
			// firstLeftPath. Both set selects path. isFirstLeftTurn set on its own matches nothing
			// and leaves the coach still while the index advances.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn)
				{
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn)
				{
					// firstLeftPath here is entered at the index already reached on
					// firstRightPath.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn)
				{
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
						Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
						transform.gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		} else if (totalTurns.Equals ("1R_Turn")) {
			// "1R_Turn" follows firstRightPath until GameManager.isFirstRightTurn becomes true,
			// then path. The two tests are exact opposites, so one of them always runs while the
			// index is in range.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstRightTurn)
				{
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn)
				{
					// After the turn flag is set the coach stays on path for the rest of the run
					// unless the flag is cleared.
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		} else if (totalTurns.Equals ("1L2L3L")) {
			// For "1L2L3L" the left flags are expected to come on in order: first, second, third.
			// None set selects firstLeftPath, first selects secondLeftPath, first and second
			// select thirdLeftPath, and all three select path. A combination out of that order,
			// such as second without first, matches nothing.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn)
				{
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn)
				{
					// secondLeftPath is read from the index reached on firstLeftPath, so its
					// entries below that index are never visited during this pass.
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn)
				{
					distance = Vector3.Distance (thirdLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, thirdLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (thirdLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (thirdLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isThirdLeftTurn)
				{
					// All three left flags set hands the coach to path for the remainder.
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		} else if (totalTurns.Equals ("1L2L")) {
			// For "1L2L": none set selects firstLeftPath, isFirstLeftTurn alone selects
			// secondLeftPath, and both set select path. isSecondLeftTurn without the first matches
			// nothing.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn)
				{
					
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn)
				{
					
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn)
				{
					
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		} else if (totalTurns.Equals ("1L2R3L4R")) {
			// For "1L2R3L4R" the flags run in order isFirstLeftTurn, isFirstRightTurn,
			// isSecondLeftTurn, isSecondRightTurn. The arrays run firstLeftPath, firstRightPath,
			// secondLeftPath, secondRightPath, then path once all four are set. Each case needs
			// every earlier flag set and every later one clear.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn && !GameManager.isSecondRightTurn)
				{
					
					// Reached only with the first three flags set and isSecondRightTurn still
					// clear.
					distance = Vector3.Distance (secondRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn && GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		} 
		
		else if (totalTurns.Equals ("1R2L3R4L")) {
			// "1R2L3R4L", as the train: with all four flags clear, the coach follows
			// firstRightPath. Once the first right is set, and the later flags come on in order,
			// it follows path.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn)
				{
					
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if((GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn) ||
					(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn) ||
					(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn) ||
					(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondRightTurn && GameManager.isSecondLeftTurn))
				{
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}
				// Unlike most layouts, this arrival test sits inside the bounds check.
				// currentPoint therefore stops at path.Length instead of climbing further. When
				// none of the four patterns matches inside range, it still advances, because
				// distance remains 0.
				if (distance <= reachDistance) {
					currentPoint++;
				}
			}

		} else if (totalTurns.Equals ("1R2L3L4L")) {
			// "1R2L3L4L" starts on firstRightPath only when isFirstRightTurn, isFirstLeftTurn,
			// isSecondRightTurn and isSecondLeftTurn are all clear. After isFirstRightTurn the
			// order is isFirstLeftTurn, isSecondLeftTurn, isThirdLeftTurn, giving firstLeftPath,
			// secondLeftPath, thirdLeftPath and then path. The later cases never test
			// isSecondRightTurn.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn)
				{
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn)
				{
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
						Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
						transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn)
				{
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					}
					else {
						Quaternion rotRequired = Quaternion.LookRotation (secondLeftPath [currentPoint].position - transform.gameObject.transform.position);
						transform.gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
					}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn)
				{
					// thirdLeftPath needs the first three of this layout's flags set and
					// isThirdLeftTurn clear.
					distance = Vector3.Distance (thirdLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, thirdLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdLeftPath ();
					}
					else {
						Quaternion rotRequired = Quaternion.LookRotation (thirdLeftPath [currentPoint].position - transform.gameObject.transform.position);
						transform.gameObject.transform.LookAt (thirdLeftPath [currentPoint].transform);
					}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isThirdLeftTurn)
				{
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
						Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
						transform.gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}
				// As in "1R2L3R4L", the increment is inside the bounds check, so the index halts
				// at path.Length.
				if (distance <= reachDistance) {
					currentPoint++;
				}
			}

		} else if (totalTurns.Equals ("1L2R3R4R")) {
			// For "1L2R3R4R" the flags run isFirstLeftTurn, isFirstRightTurn, isSecondRightTurn,
			// isThridRightTurn, and every case also requires isFourthRightTurn to be clear. The
			// arrays run firstLeftPath, firstRightPath, secondRightPath, thirdRightPath, then
			// path. Once isFourthRightTurn is set no case matches and the coach stops moving.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn &&!GameManager.isFourthRightTurn)
				{
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else	if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn &&!GameManager.isFourthRightTurn)
				{
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else	if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn &&!GameManager.isFourthRightTurn)
				{
					distance = Vector3.Distance (secondRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
				}
				}
				else	if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && !GameManager.isThridRightTurn &&!GameManager.isFourthRightTurn)
				{
					distance = Vector3.Distance (thirdRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, thirdRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdRightPath ();
					}
					else {
						Quaternion rotRequired = Quaternion.LookRotation (thirdRightPath [currentPoint].position - transform.gameObject.transform.position);
						transform.gameObject.transform.LookAt (thirdRightPath [currentPoint].transform);
					}
				}
				else	if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && !GameManager.isFourthRightTurn)
				{
					// path here still needs isFourthRightTurn clear, unlike "1L2R3R4R5R", which
					// waits for it.
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
						Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
						transform.gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		} else if (totalTurns.Equals ("1L2R3R4R5R")) {
			// "1L2R3R4R5R" has the same flag order as "1L2R3R4R" plus one more step. With the
			// first four flags set and isFourthRightTurn clear it follows fourthRightPath, and
			// path needs all five flags.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstLeftTurn  && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn &&!GameManager.isFourthRightTurn)
				{
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else	if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn &&!GameManager.isFourthRightTurn)
				{
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn &&!GameManager.isFourthRightTurn)
				{
					distance = Vector3.Distance (secondRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
				}
				}
				else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && !GameManager.isThridRightTurn &&!GameManager.isFourthRightTurn)
				{
					distance = Vector3.Distance (thirdRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, thirdRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (thirdRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (thirdRightPath [currentPoint].transform);
				}
				}
				else	if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && !GameManager.isFourthRightTurn)
				{
					// fourthRightPath is indexed with the same currentPoint, so it too must be as
					// long as path reaches.
					distance = Vector3.Distance (fourthRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, fourthRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_fourthRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (fourthRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (fourthRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && GameManager.isFourthRightTurn)
				{
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
						Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
						transform.gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		} else if (totalTurns.Equals ("1L2R3L")) {
			// For "1L2R3L": as isFirstLeftTurn, isFirstRightTurn and isSecondLeftTurn come on in
			// that order, the coach moves from firstLeftPath to firstRightPath, to secondLeftPath,
			// and then to path.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn)
				{
					
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn)
				{
					
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn)
				{
					
					// Selected with the first left and first right flags set but isSecondLeftTurn
					// still clear.
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn)
				{
					
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		} else if (totalTurns.Equals ("1L2R_TURN")) {
			// For "1L2R_TURN": firstLeftPath at first, firstRightPath once isFirstLeftTurn is set,
			// and path once isFirstRightTurn is set as well. isFirstRightTurn on its own matches
			// nothing.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn)
				{
					
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn)
				{
					
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn)
				{
					
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}
		} else if (totalTurns.Equals ("100")) {
			// "100" reads no turn flags and follows path alone, while currentPoint is inside path.
			float distance = 0f;
			if (currentPoint < path.Length) {
				// Same measure-then-move step as the other layouts, with path as the target on
				// every frame.
				distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
				transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

				if (Look_Obj != null) {
					M_path ();
				}
				else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
			}

			// Once path is used up, distance stays 0, so currentPoint keeps counting up every
			// frame. The bounds check above keeps that larger index from being used to read the
			// array.
			if (distance <= reachDistance) {
				currentPoint++;
			}

		}else if (totalTurns.Equals ("1R2R3R4R")) {
			// For "1R2R3R4R" the right flags first to fourth come on in order, moving the coach
			// through firstRightPath, secondRightPath, thirdRightPath, fourthRightPath and then
			// path. The third flag is read as isThridRightTurn.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn)
				{
					
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn)
				{
					distance = Vector3.Distance (secondRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn)
				{
				distance = Vector3.Distance (thirdRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, thirdRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (thirdRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (thirdRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && !GameManager.isFourthRightTurn)
				{
					// fourthRightPath is selected with three right flags set and isFourthRightTurn
					// clear.
					distance = Vector3.Distance (fourthRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, fourthRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_fourthRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (fourthRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (fourthRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && GameManager.isFourthRightTurn)
				{
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
				// The increment is inside the bounds check here, so currentPoint halts at
				// path.Length.
				if (distance <= reachDistance) {
					currentPoint++;
				}
			}

		}else if (totalTurns.Equals ("1L2R3R")) {
			// For "1L2R3R": as isFirstLeftTurn, isFirstRightTurn and isSecondRightTurn come on in
			// order, the coach follows firstLeftPath, then firstRightPath, then secondRightPath,
			// then path.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn)
				{
					distance = Vector3.Distance (secondRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		}else if (totalTurns.Equals ("1L2R3L4L")) {
			// For "1L2R3L4L" the flags run isFirstLeftTurn, isFirstRightTurn, isSecondLeftTurn,
			// isThirdLeftTurn. The arrays run firstLeftPath, firstRightPath, secondLeftPath,
			// thirdLeftPath, and then path once all four flags are set.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn)
				{
					
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn)
				{
					
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn)
				{
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn)
				{
				distance = Vector3.Distance (thirdLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, thirdLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (thirdLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (thirdLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn && GameManager.isThirdLeftTurn)
				{
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
						Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
						transform.gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		}else if (totalTurns.Equals ("1R2L3R")) {
			// For "1R2L3R" the flags run isFirstRightTurn, isFirstLeftTurn, isSecondRightTurn. The
			// coach follows firstRightPath, then firstLeftPath, then secondRightPath, then path.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn)
				{
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn)
				{
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn)
				{
					distance = Vector3.Distance (secondRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondRightTurn)
				{
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		}else if (totalTurns.Equals ("1R2R3L4L5R")) {
			// For "1R2R3L4L5R" there are five flags in order: isFirstRightTurn, isSecondRightTurn,
			// isFirstLeftTurn, isSecondLeftTurn, isThridRightTurn. They step the coach through
			// firstRightPath, secondRightPath, firstLeftPath, secondLeftPath, thirdRightPath and
			// finally path.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn)
				{
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn)
				{
					distance = Vector3.Distance (secondRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn)
				{
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn)
				{
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn)
				{
					// thirdRightPath is the last side array here, selected with four flags set and
					// isThridRightTurn clear.
					distance = Vector3.Distance (thirdRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, thirdRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (thirdRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (thirdRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isThridRightTurn)
				{
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		}else if (totalTurns.Equals ("1R2R")) {
			// For "1R2R": firstRightPath while both flags are clear, secondRightPath after
			// isFirstRightTurn, and path once isSecondRightTurn is also set.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (secondRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		}else if (totalTurns.Equals ("1L2L3R")) {
			// For "1L2L3R" the flags run isFirstLeftTurn, isSecondLeftTurn, isFirstRightTurn. The
			// coach follows firstLeftPath, then secondLeftPath, then firstRightPath, then path.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn)
				{
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn)
				{
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn)
				{
					
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isFirstRightTurn)
				{
					// All three flags set moves the coach onto path for the rest of the run.
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			if (distance <= reachDistance) {
				currentPoint++;
			}

		}else if (totalTurns.Equals ("1L2L3R4R")) {
			// For "1L2L3R4R", isSecondRightTurn is added after the "1L2L3R" order. The arrays run
			// firstLeftPath, secondLeftPath, firstRightPath, secondRightPath, then path.
			float distance = 0f;
			if (currentPoint < path.Length) {
				if(!GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondLeftPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (firstRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (firstRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn)
				{
					distance = Vector3.Distance (secondRightPath [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (secondRightPath [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
				}
				}
				else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn)
				{
					
					distance = Vector3.Distance (path [currentPoint].position, transform.gameObject.transform.position);
					transform.gameObject.transform.position = Vector3.MoveTowards (transform.gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					}
					else {
					Quaternion rotRequired = Quaternion.LookRotation (path [currentPoint].position - transform.gameObject.transform.position);
					transform.gameObject.transform.LookAt (path [currentPoint].transform);
				}
				}
			}
			// Same arrival rule as every other layout. The increment sits outside the bounds
			// check, so it continues past the end of path.
			if (distance <= reachDistance) {
				currentPoint++;
			}

		}	
	}
	/// <summary>
	/// Places Look_Obj on the coach, aims it at path[currentPoint], then eases the coach's rotation
	/// toward that aim. Update calls it only while currentPoint is below path.Length and before
	/// that frame's increment, so the index is valid for path.
	/// </summary>
	void M_path(){
		// Moving Look_Obj onto the coach first makes its LookAt measure direction from the coach
		// rather than from wherever Look_Obj was left.
		Look_Obj.position = transform.gameObject.transform.position;
		Look_Obj.LookAt (path [currentPoint].transform);
		// At speed 0 the coach keeps its rotation, although Look_Obj has already been moved and
		// aimed.
		if (GameManager.speed > 0) {
			// Quaternion.Lerp clamps its factor to 1, so a frame longer than about 0.33 s at
			// TurnSpeed 3 turns the coach fully onto the aim in one step.
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed); 
		}
	}
	/// <summary>
	/// Same steps as M_path, aimed at firstRightPath[currentPoint]. Update bounds the index only by
	/// path.Length, so firstRightPath has to be long enough for every index used while it is
	/// active.
	/// </summary>
	void M_firstRightPath(){
		Look_Obj.position = transform.gameObject.transform.position;
		Look_Obj.LookAt (firstRightPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed); 
		}
	}

	/// <summary>
	/// Same easing as M_path toward firstLeftPath. It is called by every layout that starts with a
	/// left turn and by those that take firstLeftPath later.
	/// </summary>
	void M_firstLeftPath(){
		Look_Obj.position = transform.gameObject.transform.position;
		Look_Obj.LookAt (firstLeftPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed); 
		}
	}

	/// <summary>
	/// Eases toward secondRightPath[currentPoint]. Used by layouts with a second right stage, such
	/// as "1R2R" and "1L2R3R".
	/// </summary>
	void M_secondRightPath(){
		Look_Obj.position = transform.gameObject.transform.position;
		Look_Obj.LookAt (secondRightPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed); 
		}
	}

	/// <summary>
	/// Eases toward secondLeftPath[currentPoint]. Used by layouts with a second left stage, such as
	/// "1L2L" and "1L2R3L".
	/// </summary>
	void M_secondLeftPath(){
		Look_Obj.position = transform.gameObject.transform.position;
		Look_Obj.LookAt (secondLeftPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed); 
		}
	}

	/// <summary>
	/// Eases toward thirdLeftPath[currentPoint], for "1L2L3L", "1R2L3L4L" and "1L2R3L4L".
	/// </summary>
	void M_thirdLeftPath(){
		Look_Obj.position = transform.gameObject.transform.position;
		Look_Obj.LookAt (thirdLeftPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed); 
		}
	}

	/// <summary>
	/// Eases toward thirdRightPath[currentPoint], for "1L2R3R4R", "1L2R3R4R5R", "1R2R3R4R" and
	/// "1R2R3L4L5R".
	/// </summary>
	void M_thirdRightPath(){
		Look_Obj.position = transform.gameObject.transform.position;
		Look_Obj.LookAt (thirdRightPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed); 
		}
	}
	/// <summary>
	/// Eases toward fourthRightPath[currentPoint], for "1L2R3R4R5R" and "1R2R3R4R".
	/// </summary>
	void M_fourthRightPath(){
		Look_Obj.position = transform.gameObject.transform.position;
		Look_Obj.LookAt (fourthRightPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed); 
		}
	}

	/// <summary>
	/// Editor-only drawing: iTween.DrawPath draws every one of the eight arrays in white whatever
	/// totalTurns holds, so all configured chains show at once and are not told apart by color.
	/// </summary>
	void OnDrawGizmos()
	{
		iTween.DrawPath (path, Color.white);
		iTween.DrawPath (firstRightPath, Color.white);
		iTween.DrawPath (firstLeftPath, Color.white);
		iTween.DrawPath (secondRightPath, Color.white);
		iTween.DrawPath (secondLeftPath, Color.white);
		iTween.DrawPath (thirdLeftPath, Color.white);
		iTween.DrawPath (thirdRightPath, Color.white);
		iTween.DrawPath (fourthRightPath, Color.white);
	}

	/// <summary>
	/// Static, so every TrainCoach1 shares one value, starting at 0. Delay_SavePoint reads
	/// TrainScript.SavePoint, not this field.
	/// </summary>
	public static int SavePoint = 0;
}
