/*
 * Moves this object each frame along one of several waypoint routes, choosing the Transform array
 * to follow from the route key in totalTurns and from junction flags read off GameManager, at half
 * of GameManager.speed units per second. All eight arrays share one index, currentPoint, which is
 * loaded from TrainScript.SavePoint a second after Start and advances each time the object comes
 * within reachDistance of its target, so a flag change hands the object from one array to the same
 * index of the next. Facing is either snapped with LookAt or, when Look_Obj is assigned, eased by
 * the M_ helper methods, which aim Look_Obj from the object's position and lerp toward its
 * rotation. Before moving, Update rescales reachDistance and the trainSound pitch from speed, and
 * starts or stops that sound from the SoundOnOff preference and the pause and game-over flags.
 * OnDrawGizmos draws every route array in the editor.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrainCoach2 : MonoBehaviour {
	/// <summary>
	/// Started and stopped by Update; its pitch is driven by speed, rising from 0 at a standstill
	/// to 1 at speed 50 and held at 1 above that.
	/// </summary>
	public AudioSource trainSound;
	/// <summary>
	/// Route key matched case-sensitively with string.Equals in Update; a value that matches none
	/// of the keys leaves the object still, unturned and with currentPoint unchanged. Calling
	/// Equals on it needs it to be non-null.
	/// </summary>
	public string totalTurns;
	/// <summary>
	/// Recomputed from speed at the top of each Update before it is read, taking values between 3
	/// and 8.
	/// </summary>
	private float reachDistance = 3f;
	/// <summary>
	/// Multiplier on Time.deltaTime for the Lerp fraction in the M_ helpers: at 3 and a 0.02 s
	/// frame each frame closes 6% of the remaining angle.
	/// </summary>
	private float TurnSpeed = 3;
	/// <summary>
	/// Final array of every route: each route ends on it once its last flag is set, and its Length
	/// is the only bound Update checks before indexing any array.
	/// </summary>
	public Transform[] path;
	/// <summary>
	/// The branch arrays below are read with the same currentPoint as path, so for every index
	/// below path.Length that a route can reach while on a branch, that branch array must have an
	/// element; each element's position is the target.
	/// </summary>
	public Transform[] firstRightPath;
	public Transform[] firstLeftPath;
	public Transform[] secondRightPath;
	public Transform[] secondLeftPath;
	public Transform[] thirdLeftPath;
	public Transform[] thirdRightPath;
	public Transform[] fourthRightPath;
	/// <summary>
	/// Shared by all eight arrays; 0 until the delayed load in Delay_SavePoint, and only increased
	/// afterward by the arrival checks in Update.
	/// </summary>
	private int currentPoint;
	public static int SavePoint = 0;
	/// <summary>
	/// Records that Play has been issued, so the start branch in Update fires once per start
	/// instead of restarting the clip every frame.
	/// </summary>
	bool isSoundOn = false;
	
	/// <summary>
	/// Optional helper Transform; when assigned, turning goes through the M_ helpers and is eased,
	/// and when null the object snaps to face its target with LookAt.
	/// </summary>
	public Transform Look_Obj;

	/// <summary>
	/// Loading the saved index is deferred to a coroutine, so for roughly the first second Update
	/// steers toward index 0 of whichever array the flags select.
	/// </summary>
	void Start(){
		StartCoroutine (Delay_SavePoint ());
		}
	IEnumerator Delay_SavePoint(){
		// WaitForSeconds counts scaled time, so a time scale of 0 holds the index at 0 until time
		// runs again.
		yield return new WaitForSeconds (1);
		// Jumps currentPoint to TrainScript.SavePoint; from the next frame the object heads
		// straight for that waypoint from wherever it stands. If the value is path.Length or more,
		// the range guards skip movement on every route.
		currentPoint = TrainScript.SavePoint;
		StopCoroutine(Delay_SavePoint());
	}
	void Update() {
		// Picks the arrival radius from the highest speed threshold met, testing from the top:
		// speed 120 fails 160 and 140, meets 100 and gives 6, while speed 49 falls through to 3. A
		// wider radius makes the index advance earlier, so at high speed the object starts turning
		// toward the next point sooner.
		if(GameManager.speed >= 160)
			reachDistance = 8f;
		else if(GameManager.speed >= 140)
			reachDistance = 7f;
		else if(GameManager.speed >= 100)
			reachDistance = 6f;
		else if(GameManager.speed >= 50)
			reachDistance = 4f;
		else
			reachDistance = 3f;
		
		if(GameManager.speed <= 50){
			// Linear below 50: speed 25 gives pitch 0.5, speed 0 gives pitch 0.
			trainSound.pitch = GameManager.speed / 50f;
		}else{
			trainSound.pitch = 1;
		}

		// Starts the sound only on the frame it goes from off to wanted: moving at speed 1 or
		// more, SoundOnOff stored as 0, not paused and not over. PlayerPrefs.GetInt returns 0 for
		// a missing key, so an unset preference counts as sound enabled.
		if(GameManager.speed >= 1 && !isSoundOn && PlayerPrefs.GetInt("SoundOnOff") == 0 && !GameManager.isGamePause && !GameManager.isGameOver){
			isSoundOn = true;
			trainSound.Play();
		}
		else if(GameManager.speed == 0 && isSoundOn && PlayerPrefs.GetInt("SoundOnOff") == 1 || GameManager.isGamePause || GameManager.isGameOver){
			isSoundOn = false;
			trainSound.Stop();
		}else if(PlayerPrefs.GetInt("SoundOnOff") == 1){
			isSoundOn = false;
			trainSound.Stop();
		}

		// Sound is handled before this return so the game-over stop above still runs; after game
		// over the object no longer moves, turns or advances its index.
		if(GameManager.isGameOver)
			return;
		// Route 1L reads only GameManager.isFirstRightTurn: firstLeftPath while it is clear, path
		// once it is set. The two cases are complementary, so one always runs while the index is
		// in range.
		if(totalTurns.Equals("1L")){
			// distance restarts at 0 each frame and is set only when a target is chosen, so when
			// the index is past path or no flag case matches, the arrival check at the end still
			// sees 0 and advances currentPoint.
			float distance = 0f;
			// Once currentPoint reaches path.Length this block is skipped and the object stops
			// moving and turning, even if the active branch array holds more points.
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstRightTurn){ 
					// Measured before the step, so the arrival check uses where the object stood
					// at the start of this frame, not where the step leaves it.
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					// MoveTowards advances at most half of speed units per second and never passes
					// the target: speed 100 with a 0.02 s frame moves 1 unit, or less if the
					// target is closer; speed 0 leaves the object in place.
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					// The eased helper reads the same array at the same index as the move above,
					// so movement and facing always aim at one point.
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						// Without Look_Obj the object faces the target at once, every frame, even
						// while speed is 0.
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn){
					// The index is kept when the flag flips, so an object heading for
					// firstLeftPath[i] turns toward path[i] on the next frame.
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Within reachDistance the next index becomes the target: at speed 60 the radius is 4,
			// so a point 3.9 units away counts as reached and the next frame aims at the following
			// one. Past the end of path distance stays 0, so this adds one to currentPoint every
			// frame.
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1L_Turn")){
			// Route 1L_Turn uses the same two arrays as 1L, firstLeftPath then path, but switches
			// on GameManager.isFirstLeftTurn instead of isFirstRightTurn.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstLeftTurn){ 
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn){
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                        M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}		}
		else if(totalTurns.Equals("1L2R")){
			// Route 1L2R reads isFirstRightTurn and isFirstLeftTurn: neither set gives
			// firstRightPath, isFirstLeftTurn alone gives firstLeftPath, both give path. With only
			// isFirstRightTurn set no case matches, so the object stands still while distance 0
			// advances currentPoint each frame.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(!GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn){
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn){
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1R2L")){
			// Route 1R2L: neither flag gives firstRightPath, isFirstRightTurn alone gives
			// firstLeftPath, both give path. isFirstLeftTurn alone matches no case, leaving the
			// object still while the index climbs one per frame.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn){
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn){
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1R_Turn")){
			// Route 1R_Turn has one junction: firstRightPath until isFirstRightTurn is set, path
			// afterward. Because the cases are complementary, one of them runs on every frame the
			// index is in range.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstRightTurn){ 
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn){
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1L2L3L")){
			// Route 1L2L3L steps through firstLeftPath, secondLeftPath, thirdLeftPath and path as
			// isFirstLeftTurn, isSecondLeftTurn and isThirdLeftTurn become set in that order. Each
			// case names all three flags, so a later flag set before an earlier one, such as
			// isSecondLeftTurn without isFirstLeftTurn, matches nothing.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn){ 
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn){ 
					distance = Vector3.Distance(secondLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - transform.position);
						transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn){ 
					distance = Vector3.Distance(thirdLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, thirdLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_thirdLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(thirdLeftPath[currentPoint].position - transform.position);
						transform.LookAt(thirdLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isThirdLeftTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1L2L")){
			// Route 1L2L: firstLeftPath, then secondLeftPath once isFirstLeftTurn is set, then
			// path once isSecondLeftTurn is set too; isSecondLeftTurn alone matches no case and
			// the object waits while the index climbs.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn){ 
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn){ 
					distance = Vector3.Distance(secondLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - transform.position);
						transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1L2R3L4R")){
			// Route 1L2R3L4R expects the flags in the order isFirstLeftTurn, isFirstRightTurn,
			// isSecondLeftTurn, isSecondRightTurn, following firstLeftPath, firstRightPath,
			// secondLeftPath, secondRightPath and finally path. Each case tests all four flags, so
			// only those five in-order prefixes move the object.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isSecondRightTurn){
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isSecondRightTurn){ 
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isSecondRightTurn){ 
					distance = Vector3.Distance(secondLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - transform.position);
						transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn && !GameManager.isSecondRightTurn){ 
					distance = Vector3.Distance(secondRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - transform.position);
						transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn && GameManager.isSecondRightTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1R2L3R4L")){
			// Route 1R2L3R4L uses just two arrays: firstRightPath while all four flags are clear,
			// and path for any of the in-order prefixes tested in the next case, so secondLeftPath
			// and secondRightPath are never read on this route.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if((GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn) ||
					(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn) ||
					(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn) ||
					(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondRightTurn && GameManager.isSecondLeftTurn)){
					// As the train: path from the first right on.
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
				// This check sits inside the range guard, so on this route currentPoint stops at
				// path.Length instead of climbing past it; a flag mix outside the listed prefixes
				// still leaves distance 0 and advances it.
				if (distance <= reachDistance){
					currentPoint++;
				}
			}
		}
		else if(totalTurns.Equals("1R2L3L4L")){
			// Route 1R2L3L4L starts on firstRightPath only while isFirstRightTurn,
			// isFirstLeftTurn, isSecondRightTurn and isSecondLeftTurn are all clear. The later
			// cases ignore isSecondRightTurn and test isThirdLeftTurn instead, moving through
			// firstLeftPath, secondLeftPath, thirdLeftPath and path as isFirstRightTurn,
			// isFirstLeftTurn, isSecondLeftTurn and isThirdLeftTurn become set in that order.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn){ 
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn){ 
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn){ 
					distance = Vector3.Distance(secondLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - transform.position);
						transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn){ 
					distance = Vector3.Distance(thirdLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, thirdLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_thirdLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(thirdLeftPath[currentPoint].position - transform.position);
						transform.LookAt(thirdLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isThirdLeftTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
				// Inside the range guard as well, so on this route the index halts at path.Length.
				if (distance <= reachDistance){
					currentPoint++;
				}
			}
		}
		else if(totalTurns.Equals("100")){
			// Route 100 reads no junction flags and follows path alone, while currentPoint is inside path.
			float distance = 0f;
			if (currentPoint < path.Length){
				distance = Vector3.Distance(path[currentPoint].position, transform.position);
				// With no junction to switch on, the object walks path from the current index to
				// its last element and then stops.
				transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
				if(Look_Obj != null)
					M_path();
				else{
					Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
					transform.LookAt(path[currentPoint].transform);
				}
			}
				
			// Outside the range guard here, so once path is finished currentPoint keeps rising by
			// one per frame.
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1R2R3R4R")){
			// Route 1R2R3R4R walks firstRightPath, secondRightPath, thirdRightPath,
			// fourthRightPath and path as isFirstRightTurn, isSecondRightTurn, isThridRightTurn
			// and isFourthRightTurn are set in that order; a flag set out of order matches no
			// case.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){ 
					distance = Vector3.Distance(secondRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - transform.position);
						transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){ 
					distance = Vector3.Distance(thirdRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, thirdRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_thirdRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(thirdRightPath[currentPoint].position - transform.position);
						transform.LookAt(thirdRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){ 
					distance = Vector3.Distance(fourthRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, fourthRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_fourthRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(fourthRightPath[currentPoint].position - transform.position);
						transform.LookAt(fourthRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && GameManager.isFourthRightTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
				// Also inside the guard, so this route's index never runs past path.Length.
				if (distance <= reachDistance){
					currentPoint++;
				}
			}
		}
		else if(totalTurns.Equals("1L2R3R")){
			// Route 1L2R3R: firstLeftPath, then firstRightPath after isFirstLeftTurn,
			// secondRightPath after isFirstRightTurn as well, and path once isSecondRightTurn
			// joins them.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn){
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn){ 
					distance = Vector3.Distance(secondRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - transform.position);
						transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1L2R3L4L")){
			// Route 1L2R3L4L: isFirstLeftTurn, isFirstRightTurn, isSecondLeftTurn and
			// isThirdLeftTurn, set in that order, move the object from firstLeftPath to
			// firstRightPath, secondLeftPath, thirdLeftPath and finally path.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn){ 
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn){ 
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn){ 
					distance = Vector3.Distance(secondLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - transform.position);
						transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn){ 
					distance = Vector3.Distance(thirdLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, thirdLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_thirdLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(thirdLeftPath[currentPoint].position - transform.position);
						transform.LookAt(thirdLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn && GameManager.isThirdLeftTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1R2L3R")){
			// Route 1R2L3R: isFirstRightTurn, isFirstLeftTurn and isSecondRightTurn, set in that
			// order, take the object from firstRightPath through firstLeftPath and secondRightPath
			// to path.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn){
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn){
					distance = Vector3.Distance(secondRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - transform.position);
						transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondRightTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1R2R3L4L5R")){
			// Route 1R2R3L4L5R has six cases over five flags: firstRightPath, secondRightPath,
			// firstLeftPath, secondLeftPath, thirdRightPath and path, switched by
			// isFirstRightTurn, isSecondRightTurn, isFirstLeftTurn, isSecondLeftTurn and
			// isThridRightTurn in that order.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn){
					distance = Vector3.Distance(secondRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - transform.position);
						transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn){
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn){ 
					distance = Vector3.Distance(secondLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - transform.position);
						transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn){ 
					distance = Vector3.Distance(thirdRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, thirdRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_thirdRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(thirdRightPath[currentPoint].position - transform.position);
						transform.LookAt(thirdRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isThridRightTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1L2R3R4R")){
			// Route 1L2R3R4R: firstLeftPath, firstRightPath, secondRightPath, thirdRightPath, then
			// path once isFirstLeftTurn, isFirstRightTurn, isSecondRightTurn and isThridRightTurn
			// are set. Every case, the path case included, requires isFourthRightTurn clear, so
			// once it is set no case matches on this route.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){
					distance = Vector3.Distance(secondRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - transform.position);
						transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){
					distance = Vector3.Distance(thirdRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, thirdRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_thirdRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(thirdRightPath[currentPoint].position - transform.position);
						transform.LookAt(thirdRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1L2R3R4R5R")){
			// Route 1L2R3R4R5R matches 1L2R3R4R through thirdRightPath, then follows
			// fourthRightPath while isFourthRightTurn is clear and path only after it is set.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){
					distance = Vector3.Distance(secondRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - transform.position);
						transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){
					distance = Vector3.Distance(thirdRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, thirdRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_thirdRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(thirdRightPath[currentPoint].position - transform.position);
						transform.LookAt(thirdRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && !GameManager.isFourthRightTurn){ 
					distance = Vector3.Distance(fourthRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, fourthRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_fourthRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(fourthRightPath[currentPoint].position - transform.position);
						transform.LookAt(fourthRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && GameManager.isFourthRightTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1L2R3L")){
			// Route 1L2R3L: firstLeftPath, firstRightPath, secondLeftPath and path, switched by
			// isFirstLeftTurn, isFirstRightTurn and isSecondLeftTurn set in that order.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn){
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn){
					distance = Vector3.Distance(secondLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - transform.position);
						transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1L2L3R")){
			// Route 1L2L3R takes both left branches before the right one: firstLeftPath,
			// secondLeftPath, firstRightPath and path as isFirstLeftTurn, isSecondLeftTurn and
			// isFirstRightTurn are set.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn){
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn){
					distance = Vector3.Distance(secondLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - transform.position);
						transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isFirstRightTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1L2L3R4R")){
			// Route 1L2L3R4R extends 1L2L3R with secondRightPath after isFirstRightTurn, reaching
			// path only once isSecondRightTurn is set too.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn){
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn){
					distance = Vector3.Distance(secondLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - transform.position);
						transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn){
					distance = Vector3.Distance(secondRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - transform.position);
						transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1R2R")){
			// Route 1R2R: firstRightPath, secondRightPath after isFirstRightTurn, path after
			// isSecondRightTurn; isSecondRightTurn alone matches no case.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn){
					distance = Vector3.Distance(secondRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_secondRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - transform.position);
						transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstRightTurn && GameManager.isSecondRightTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
		else if(totalTurns.Equals("1L2R_TURN")){
			// Route 1L2R_TURN is matched case-sensitively, so a key spelled 1L2R_Turn would select
			// nothing; it follows firstLeftPath, firstRightPath and path as isFirstLeftTurn and
			// then isFirstRightTurn are set.
			float distance = 0f;
			if (currentPoint < path.Length){ 
				if(!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn){ 
					distance = Vector3.Distance(firstLeftPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstLeftPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - transform.position);
						transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn){
					distance = Vector3.Distance(firstRightPath[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
						M_firstRightPath();
					else{
						Quaternion newRotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - transform.position);
						transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}else if(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn){ 
					distance = Vector3.Distance(path[currentPoint].position, transform.position);
					transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if(Look_Obj != null)
                       M_path();
					else{
						Quaternion newRotation = Quaternion.LookRotation(path[currentPoint].position - transform.position);
						transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			if (distance <= reachDistance){
				currentPoint++;
			}
		}
	}
	/// <summary>
	/// Aims the helper from the object's current position at path[currentPoint] and eases the
	/// object's rotation toward it. Moving Look_Obj to transform.position first makes its LookAt
	/// give the heading from here rather than from wherever the helper last sat. Lerp with t =
	/// deltaTime * TurnSpeed closes a fixed fraction of the remaining angle per frame, about 0.048
	/// at 60 fps, so the turn slows as it nears the heading. At speed 0 the object's rotation is
	/// held, unlike the LookAt fallback in Update.
	/// </summary>
	void M_path(){
			Look_Obj.position = transform.position;
			Look_Obj.LookAt(path[currentPoint].transform);
			if(GameManager.speed > 0){
				// Quaternion.Lerp clamps t to 1, so a frame of a third of a second or more
				// (deltaTime * 3 at least 1) completes the turn in one step.
				transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
			}
	}
	/// <summary>
	/// Same easing as M_path, aimed at firstRightPath; Update calls it only inside the currentPoint
	/// &lt; path.Length guard, so that index must also exist in this array.
	/// </summary>
	void M_firstRightPath(){
			Look_Obj.position = transform.position;
			Look_Obj.LookAt(firstRightPath[currentPoint].transform);
			if(GameManager.speed > 0){
				transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
			}
	}
	/// <summary>
	/// firstLeftPath counterpart of M_path, called by every route that starts or passes through
	/// firstLeftPath.
	/// </summary>
	void M_firstLeftPath(){
			Look_Obj.position = transform.position;
			// Transform.LookAt turns the helper's forward axis toward the target with world up as
			// the up hint, and that rotation becomes the goal of the Lerp below.
			Look_Obj.LookAt(firstLeftPath[currentPoint].transform);
			if(GameManager.speed > 0){
				transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
			}
	}
	/// <summary>
	/// secondRightPath counterpart of M_path; the helper is re-aimed every frame even when speed is
	/// 0, only the object's rotation waits.
	/// </summary>
	void M_secondRightPath(){
			Look_Obj.position = transform.position;
			Look_Obj.LookAt(secondRightPath[currentPoint].transform);
			if(GameManager.speed > 0){
				transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
			}
	}
	/// <summary>
	/// secondLeftPath counterpart of M_path, sharing currentPoint with the array the route used
	/// before the switch.
	/// </summary>
	void M_secondLeftPath(){
			Look_Obj.position = transform.position;
			Look_Obj.LookAt(secondLeftPath[currentPoint].transform);
			if(GameManager.speed > 0){
				transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
			}
	}
	/// <summary>
	/// thirdLeftPath counterpart of M_path, reached only on routes whose cases name
	/// isThirdLeftTurn.
	/// </summary>
	void M_thirdLeftPath(){
			Look_Obj.position = transform.position;
			Look_Obj.LookAt(thirdLeftPath[currentPoint].transform);
			if(GameManager.speed > 0){
				transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
			}
	}
	/// <summary>
	/// thirdRightPath counterpart of M_path, used on the routes that test isThridRightTurn.
	/// </summary>
	void M_thirdRightPath(){
			Look_Obj.position = transform.position;
			Look_Obj.LookAt(thirdRightPath[currentPoint].transform);
			if(GameManager.speed > 0){
				transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
			}
	}
	/// <summary>
	/// fourthRightPath counterpart of M_path, used on the two routes that step into fourthRightPath
	/// before path.
	/// </summary>
	void M_fourthRightPath(){
			Look_Obj.position = transform.position;
			Look_Obj.LookAt(fourthRightPath[currentPoint].transform);
			if(GameManager.speed > 0){
				transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
			}
	}
	/// <summary>
	/// Editor gizmo callback: draws all eight arrays with iTween.DrawPath in white, so every route
	/// can be checked in the Scene view whether or not the object is selected.
	/// </summary>
	void OnDrawGizmos(){
		iTween.DrawPath(path, Color.white);
		iTween.DrawPath(firstRightPath, Color.white);
		iTween.DrawPath(firstLeftPath, Color.white);
		iTween.DrawPath(secondRightPath, Color.white);
		iTween.DrawPath(secondLeftPath, Color.white);
		iTween.DrawPath(thirdLeftPath, Color.white);
		iTween.DrawPath(thirdRightPath, Color.white);
		iTween.DrawPath(fourthRightPath, Color.white);
	}
}
