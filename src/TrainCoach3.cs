/*
 * Moves a train object each frame along one of several chains of waypoint transforms. The chain
 * comes from the layout string totalTurns and from turn-completion flags held as statics on
 * GameManager. Update first sets the arrival radius and the engine sound from GameManager.speed.
 * Unless the game is over, it then steps the object toward waypoint currentPoint of the chosen
 * chain and turns it to face that point, either at once with LookAt or smoothly through the
 * Look_Obj helper and the M_ methods. Every chain is read with the one shared currentPoint, so
 * when a flag flips the train carries on at the same index in the next array. Start waits one
 * second, then copies TrainScript.SavePoint into currentPoint.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour, so Unity calls Start once and then Update once per frame. All movement, turning
/// and sound control happen inside Update and the M_ helpers it calls.
/// </summary>
public class TrainCoach3 : MonoBehaviour
{

	/// <summary>
	/// Engine sound that Update plays, stops and pitches every frame from GameManager.speed and the
	/// SoundOnOff preference.
	/// </summary>
	public AudioSource trainSound;

	/// <summary>
	/// Layout key that Update compares, case included, against a fixed set of strings such as
	/// "1L2R" or "100". A value matching none of them moves nothing. A null value throws, because
	/// Equals is called on it.
	/// </summary>
	public string totalTurns;
	//PATH
	public Transform[] path;
	//FIRST RIGHT PATH
	public Transform[] firstRightPath;
	//FIRST LEFT PATH
	public Transform[] firstLeftPath;
	//SECOND RIGTH PATH
	public Transform[] secondRightPath;
	//SECOND LEFT PATH
	public Transform[] secondLeftPath;
	//THIRD LEFT PATH
	public Transform[] thirdLeftPath;
	//THIRD RIGTH PATH
	public Transform[] thirdRightPath;
	//FOURTH RIGTH PATH
	public Transform[] fourthRightPath;

	//PATHS POINTS
	//PATH
	int currentPoint = 0;

	/// <summary>
	/// Public static, so one value is shared by every instance of this class.
	/// </summary>
	public static int SavePoint = 0;
	/// <summary>
	/// Radius within which the current waypoint counts as reached. Update overwrites it every frame
	/// from GameManager.speed, so the 3 set here holds only until the first frame.
	/// </summary>
	float reachDistance = 3f;
	/// <summary>
	/// Multiplier on Time.deltaTime for the Quaternion.Lerp in the M_ methods. At 3 and a 0.02 s
	/// frame, each frame closes about 6% of the remaining angle toward the target facing.
	/// </summary>
	float TurnSpeed = 3f;
	/// <summary>
	/// Tracks whether Update has already called trainSound.Play, so Play is not restarted every
	/// frame while the train keeps moving.
	/// </summary>
	bool isSoundOn = false;
	/// <summary>
	/// Optional helper transform. When it is set, it is moved onto the train and aimed at the
	/// waypoint, and the train eases toward its rotation. When it is null, the train snaps to face
	/// the waypoint with LookAt.
	/// </summary>
	public Transform Look_Obj;

	/// <summary>
	/// Only starts the delayed read of the saved waypoint index. Movement itself begins in Update
	/// on the very first frame.
	/// </summary>
	void Start ()
	{

		// Runs as a coroutine so that the assignment waits one second without blocking this frame.
		// During that second currentPoint stays 0, so Update heads toward index 0 until the copy
		// lands.
		StartCoroutine (Delay_SavePoint ());

	}

	/// <summary>
	/// Coroutine that overwrites currentPoint with TrainScript.SavePoint once, one second after
	/// Start.
	/// </summary>
	IEnumerator Delay_SavePoint ()
	{


		// The one-second wait gives the other script time to set its SavePoint before it is read
		// here. Any waypoints passed during this second are replaced by the copied value.
		yield return new WaitForSeconds (1f);

		// Replaces the counter outright, so Update jumps to this waypoint index in whichever chain
		// is active. Nothing here checks the value against the array lengths.
		currentPoint =	TrainScript.SavePoint;

		// Runs after the last yield, just before the coroutine ends on its own.
		StopCoroutine (Delay_SavePoint ());
	}

	/// <summary>
	/// Each frame does three things in order: pick reachDistance, control the sound, then move
	/// along the chain chosen by totalTurns. The sound block runs before the game-over return, so
	/// sound is stopped even after the game ends.
	/// </summary>
	void Update ()
	{

		// Faster trains move farther per frame, so the arrival radius grows with speed. Bands are
		// checked from the top, so for example speed 120 fails 160 and 140 but passes 100, giving
		// 6. Speed 30 falls through to 3.
		if (GameManager.speed >= 160)
			reachDistance = 8f;
		else if (GameManager.speed >= 140)
			reachDistance = 7f;
		else if (GameManager.speed >= 100)
			reachDistance = 6f;
		else if (GameManager.speed >= 50)
			reachDistance = 4f;
		else
			reachDistance = 3;

		
		// Below speed 50 the pitch follows speed: speed 25 gives 25/50 = 0.5, and speed 0 gives
		// pitch 0. From 50 up, the pitch stays at 1.
		if (GameManager.speed <= 50) {

			// The divisor 50f makes this float division even if speed is an integer, so the pitch
			// varies smoothly instead of stepping between 0 and 1.
			trainSound.pitch = GameManager.speed / 50f;

		} else {
			// Above speed 50 the pitch is held at normal instead of rising further.
			trainSound.pitch = 1f;
		}

		// Starts the sound only once per stop: the train must be moving, not yet sounding,
		// SoundOnOff must read 0, and the game must be neither paused nor over. PlayerPrefs.GetInt
		// returns 0 when the key is absent, so sound is on by default.
		if (GameManager.speed >= 1 && !isSoundOn && PlayerPrefs.GetInt("SoundOnOff") == 0 && !GameManager.isGamePause  && !GameManager.isGameOver) {
			
			// Set before Play so that later frames skip this branch while the train keeps running.
			isSoundOn = true;
			// Plays only on the frame the start condition is first met, not every frame.
			trainSound.Play ();

		} else if (GameManager.speed == 0 && isSoundOn && PlayerPrefs.GetInt("SoundOnOff") == 1 || GameManager.isGamePause  || GameManager.isGameOver) {
			
			// In the condition above, && binds tighter than ||. So a pause or game over alone
			// stops the sound; the speed-zero part stops it only when SoundOnOff is also 1.
			isSoundOn = false;
			trainSound.Stop ();

		}
		else if (PlayerPrefs.GetInt("SoundOnOff") == 1){
			// With SoundOnOff at 1, sound is stopped on every frame where the earlier branches did
			// not match. Clearing isSoundOn lets a later switch back to 0 restart it.
			isSoundOn = false;
			trainSound.Stop ();
		}


		// After game over nothing moves or turns, but the sound block above has already run this
		// frame.
		if (GameManager.isGameOver) {

			return;
		}

		//----------------ONE LEFT TURN NORMALLY--------------
		if (totalTurns.Equals ("1L")) {
			// Layout "1L" follows firstLeftPath until GameManager.isFirstRightTurn becomes true,
			// then path. It keys on the right-turn flag, not the left one that "1L_Turn" uses.
			// Distance starts at 0, so when no movement runs this frame, 0 <= reachDistance and
			// the index still advances.
			float distance = 0;
			// Only the length of path is checked. The same index also reads firstLeftPath, so that
			// array must be long enough for every index reached before the flag flips.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED

				if (!GameManager.isFirstRightTurn) {
					// Distance is measured before the move, so arrival is judged from the position
					// at the start of the frame.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					// Vector3.MoveTowards never overshoots the target. The step is half the speed
					// per second: at speed 100 and a 0.02 s frame, 100 * 0.5 * 0.02 = 1 unit. At
					// speed 0 the train stays still, but the distance check still runs.
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					// Choosing between the smoothed turn and the instant LookAt depends only on
					// whether Look_Obj is assigned. It is checked every frame, so assigning it at
					// runtime switches turning styles immediately.
					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						// Without Look_Obj the train faces the waypoint in one frame, with no
						// TurnSpeed smoothing.
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}

				} else if (GameManager.isFirstRightTurn) {
					// Once the flag is set, the same index now reads the main path. Movement
					// continues from path[currentPoint], not from the start of path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}
					
			}

			//------NEXT POINT---------


			if (distance <= reachDistance) {
				// Moving to the next waypoint by index. When currentPoint has passed the end of
				// path, distance stays 0, so the counter keeps rising by one each frame.
				currentPoint++;
			}

		//----------------ONE LEFT TURN ONLY--------------
		} else if (totalTurns.Equals ("1L_Turn")) {
			// Layout "1L_Turn" is like "1L" but leaves firstLeftPath when
			// GameManager.isFirstLeftTurn becomes true, then follows path at the same index.
			float distance = 0;
			// Guarded by path's length, while the first branch reads firstLeftPath with the same
			// index.
			if (currentPoint < path.Length) {
				// The two branches test one flag and its negation, so exactly one of them runs
				// whenever the guard passes.
				if (!GameManager.isFirstLeftTurn) {
					// Before the left turn is marked done, the train tracks the left-turn
					// waypoints.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					// Same half-speed step as every other branch. Changing the 0.5 factor here
					// alone would make this layout move at a different rate from the rest.
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}

				} else if (GameManager.isFirstLeftTurn) {
					// After the turn flag is set, tracking moves to the main path at the current
					// index.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------		
			if (distance <= reachDistance) {

				// Advances when the train was within reachDistance at the start of this frame, so
				// at high speed a waypoint up to 8 units away counts as reached.
				currentPoint++;
			}

		//---------1L 2R ------- VALLAI
		} else if (totalTurns.Equals ("1L2R")) {
			// Layout "1L2R" has three stages: firstRightPath while neither first flag is set,
			// firstLeftPath once isFirstLeftTurn is set while isFirstRightTurn is still clear, and
			// path once both are set.
			float distance = 0;
			// All three chains are read with the same index, and only path's length is checked.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED
				if (!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn) {
					// Stage one: no turn flag set yet, so the train runs on the right-turn chain.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						// The helper aims Look_Obj at firstRightPath[currentPoint] and eases the
						// train toward it.
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}
					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (!GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn) {
					// Stage two is entered when GameManager sets isFirstLeftTurn first. The index
					// is not reset, so the train picks up firstLeftPath at the same position
					// number.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}
					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn) {
					// Both flags set: the train goes back to the main path and stays on it for the
					// rest of this layout.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------			
			if (distance <= reachDistance) {

				// The index advance is shared by all three stages, so a stage switch happens
				// mid-count with no rewind.
				currentPoint++;
			}
			//---------1R 2L ------- VALLAI

		} else if (totalTurns.Equals ("1R2L")) {
			// Layout "1R2L" has three stages: firstRightPath while neither flag is set,
			// firstLeftPath once isFirstRightTurn is set, and path once both are set. Its second
			// stage waits on the opposite flag from "1L2R".
			float distance = 0;
			// One guard on path's length covers every chain read below with the same index.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED
				if (!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn) {
					// Stage one runs until GameManager raises isFirstRightTurn.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}
					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn) {
					// Stage two: the right turn is done and the left is not, so the train follows
					// the left-turn chain at the same index.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}
					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn) {
					// Both turns done: the main path is used from here on.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------			
			if (distance <= reachDistance) {

				// Reaching the waypoint moves the shared index forward, whichever stage is active.
				currentPoint++;
			}
			//---------1R ONE TURN ------- VALLAI
		} else if (totalTurns.Equals ("1R_Turn")) {

			// Layout "1R_Turn" is a single right turn: firstRightPath until
			// GameManager.isFirstRightTurn is set, then path.
			float distance = 0;

			// Bounds the index by path's length for both chains.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED
				if (!GameManager.isFirstRightTurn) {
					// Before the right turn is marked done, the train follows the right-turn
					// waypoints.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}
					//1.IF FIRST TYPE TURN IS  COMPLETED
				} else if (GameManager.isFirstRightTurn) {
					// After the flag flips, the same index reads the main path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------			
			if (distance <= reachDistance) {

				// Advances the shared counter when the waypoint is within reach.
				currentPoint++;
			}

			//---------1L 2L 3L------- VALLAI
		} else if (totalTurns.Equals ("1L2L3L")) {
			// Layout "1L2L3L" runs first, second and third left chains in order, then path. Each
			// stage requires the flags of all later turns to be clear, so the flags must be raised
			// in order: first, then second, then third.
			float distance = 0;
			// Only path's length bounds the index used on all four chains.
			if (currentPoint < path.Length) {


				//1.IF FIRST TYPE TURN IS NOT COMPLETED

				if (!GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn) {
					// No left turn done yet, so the train follows firstLeftPath.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}
					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn) {
					// First left done, second and third not: the train continues on secondLeftPath
					// at the same index.
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						// The smoothing helper for secondLeftPath, same pattern as the other M_
						// methods.
						M_secondLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
					}
					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn  && !GameManager.isThirdLeftTurn) {

					// First two left turns done: the train follows thirdLeftPath.
					distance = Vector3.Distance (thirdLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, thirdLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (thirdLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (thirdLeftPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isThirdLeftTurn) {

					// All three left flags set: the train returns to the main path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------
			if (distance <= reachDistance) {
				// The index moves on when the distance measured at frame start was within
				// reachDistance.
				currentPoint++;
			}

			//---------1L 2L ------- VALLAI
		} else if (totalTurns.Equals ("1L2L")) {
			// Layout "1L2L" has three stages: firstLeftPath, then secondLeftPath once
			// isFirstLeftTurn is set, then path once isSecondLeftTurn is set too.
			float distance = 0;
			// A shared guard on path's length for all three chains.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED
				if (!GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn) {
					// Neither left turn done, so the train uses the first left chain.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}
					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn) {
					// First left done and second pending: the train follows secondLeftPath.
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
					}
					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn ) {

					// Both left flags set: the main path takes over.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------			
			if (distance <= reachDistance) {

				// A single index advance serves every stage of this layout.
				currentPoint++;
			}

			//---------1L 2R 3L 4R ------- VALLAI
		} else if (totalTurns.Equals ("1L2R3L4R")) {
			// Layout "1L2R3L4R" has five stages, in flag order: first left, first right, second
			// left, second right, then path. Each stage tests all four flags exactly, so the flags
			// must be raised in that order.
			float distance = 0;
			// Only path's length guards the shared index across the five chains.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED
				if (!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isSecondRightTurn) {
					// All four flags clear: the train runs on firstLeftPath.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}
					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isSecondRightTurn) {
					// Only isFirstLeftTurn set: the train switches to firstRightPath at the same
					// index.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}

					//3.IF VALLAI 3 IS  CLOCKWISE BUT NOT VALLAI 4
				} else if (GameManager.isFirstLeftTurn  && GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isSecondRightTurn) {

					// Both first turns done, neither second turn: the train follows
					// secondLeftPath.
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
					}

					//4.IF VALLAI 4 IS EXCUTING
				} else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn && !GameManager.isSecondRightTurn) {

					// Three flags set, second right pending: the train follows secondRightPath.
					distance = Vector3.Distance (secondRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
					}
					//5.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstLeftTurn  && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn && GameManager.isSecondRightTurn) {
					
					// All four set: the rest of the run uses the main path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------			
			if (distance <= reachDistance) {

				// Advance step shared by all five stages.
				currentPoint++;
			}
			//---------1R 2L 3R 4L ------- VALLAI
		} else if (totalTurns.Equals ("1R2L3R4L")) {
			
			// Layout "1R2L3R4L" follows firstRightPath until isFirstRightTurn is set. After that,
			// each of the four flag states listed in the branch test sends the train along the
			// main path, so the later flags do not change its route.
			float distance = 0;
			// Here the index advance sits inside this guard, so once currentPoint reaches path's
			// length the counter stops instead of climbing every frame.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED
				if (!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn) {
					// All four flags clear: the train tracks the right-turn chain.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}
					//2.IF VALLAI 1 IS COMPLETE, AS THE TRAIN: PATH FROM HERE ON
				} else if ((GameManager.isFirstRightTurn  && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn) ||
					(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn) ||
					(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn) ||
					(GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondRightTurn && GameManager.isSecondLeftTurn)) {
					
					// Any of the listed progressions after the first right turn lands here, on the
					// main path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

				//------NEXT POINT---------			
				if (distance <= reachDistance) {
				
					// Runs only while the guard holds, unlike most layouts, where the advance sits
					// outside it.
					currentPoint++;
				}
			}

			//---------1R 2L 3L 4L ------- VALLAI
		} else if (totalTurns.Equals ("1R2L3L4L")) {
			// Layout "1R2L3L4L" runs firstRightPath, firstLeftPath, secondLeftPath, thirdLeftPath,
			// then path. The first stage also tests isSecondRightTurn, while the later stages test
			// isThirdLeftTurn in its place.
			float distance = 0;
			// As in "1R2L3R4L", the index advance is nested in this guard, so the counter stops at
			// path's length.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED
				if (!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn && !GameManager.isSecondLeftTurn) {
					// No flags set: the train starts on the right-turn chain.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}
					//2.IF VALLAI 1 IS COMPLETE - AND VALLAI 2
				} else if (GameManager.isFirstRightTurn  && !GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn) {

					// First right done: the train moves onto firstLeftPath at the same index.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn) {
					
					// First right and first left done: the train continues on secondLeftPath.
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
					}

				} else if (GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn) {
					
					// Three turns done, third left pending: the train follows thirdLeftPath.
					distance = Vector3.Distance (thirdLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, thirdLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (thirdLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (thirdLeftPath [currentPoint].transform);
					}
					//5.IF ALL VALLAI ARE COMPLETED
				} else if (GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isThirdLeftTurn) {
					
					// All four tested flags set: the main path for the rest of the run.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

				//------NEXT POINT---------			
				if (distance <= reachDistance) {

					// Nested advance: it stops once currentPoint reaches path's length.
					currentPoint++;
				}
			}

			//---------100 CURVE ONLY ------- VALLAI
		} else if (totalTurns.Equals ("100")) {
			// Layout "100" ignores every turn flag and only follows the main path.
			float distance = 0;

			// Past the last waypoint this block is skipped and distance stays 0, so the advance
			// below still runs each frame.
			if (currentPoint < path.Length) {

				// Same measure, move and face sequence as the other layouts, applied to path
				// alone.
				distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
				gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

				if (Look_Obj != null) {
					// Path-only layouts still use the smoothed turn whenever Look_Obj is set.
					M_path ();
				} else {
					Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
					gameObject.transform.LookAt (path [currentPoint].transform);
				}
			}
		

			//------NEXT POINT---------			
			if (distance <= reachDistance) {

				// With no stages, this counter is the only progress state for this layout.
				currentPoint++;
			}
		} else if (totalTurns.Equals ("1R2R3R4R")) {
			// Layout "1R2R3R4R" runs the first through fourth right chains in order, then path. It
			// uses GameManager.isThridRightTurn, spelled as declared there.
			float distance = 0;
			// The index advance for this layout is nested in the guard, so it stops at path's
			// length.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED
				if (!GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {
					
					// All four right flags clear: the train follows firstRightPath.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}
					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {
					// Only the first right flag set: the train continues on secondRightPath.
					distance = Vector3.Distance (secondRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
					}

					//3.IF VALLAI 3 IS  CLOCKWISE BUT NOT VALLAI 4
				} else if (GameManager.isFirstRightTurn  && GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {
					
					// First two right turns done: the train switches to thirdRightPath.
					distance = Vector3.Distance (thirdRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, thirdRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (thirdRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (thirdRightPath [currentPoint].transform);
					}

					//4.IF VALLAI 4 IS EXCUTING
				} else if (GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {
					
					// Three right flags set, fourth pending: the train follows fourthRightPath.
					distance = Vector3.Distance (fourthRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, fourthRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_fourthRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (fourthRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (fourthRightPath [currentPoint].transform);
					}
					//5.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstRightTurn && GameManager.isSecondRightTurn  && GameManager.isThridRightTurn && GameManager.isFourthRightTurn) {
					
					// All four right flags set: the main path from here on.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

				//------NEXT POINT---------			
				if (distance <= reachDistance) {

					// Nested inside the guard, like the other four-turn layouts that begin with a
					// right turn.
					currentPoint++;
				}
			}
			//---------1L 2R 3R ------- FOR THATTAN ROAD ONLY (SINGLE)
		} else if (totalTurns.Equals ("1L2R3R")) {
			// Layout "1L2R3R" runs firstLeftPath, firstRightPath, secondRightPath, then path. The
			// flags must be raised in that order for a stage to match.
			float distance = 0;
			// Guarded by path's length for all four chains sharing the index.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED
				if (!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn) {


					// Neither of the three flags set: the train runs on the left-turn chain.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}

					//2.IF 1L COMPLETED AND 2R EXECUTING
				} else if (GameManager.isFirstLeftTurn  && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn) {
					// Left done, both rights pending: the train follows firstRightPath.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}
					//3.1L,2R COMPLETED AND 3RD ONE EXECUTING
				} else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn) {

					// First left and first right done: the train continues on secondRightPath.
					distance = Vector3.Distance (secondRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
					}

					//5.IF ALL VALLAI ARE COMPLETED
				} else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn) {

					// All three set: the main path takes over.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------			
			if (distance <= reachDistance) {

				// The advance is outside the guard, so past the end the counter keeps rising each
				// frame.
				currentPoint++;
			}

		} else if (totalTurns.Equals ("1L2R3L4L")) {
			// Layout "1L2R3L4L" runs first left, first right, second left, third left, then path.
			// Each stage matches one exact pattern of the four flags.
			float distance = 0;
			// Shared guard on path's length.
			if (currentPoint < path.Length) {


				//1.IF FIRST TYPE TURN IS NOT COMPLETED

				if (!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn) {
					// No flags set: the train starts on firstLeftPath.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}

					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn) {
					// First left done: the train follows firstRightPath at the same index.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}

					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstLeftTurn  && GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn) {

					// Both first turns done: the train continues on secondLeftPath.
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
				
					if (Look_Obj != null) {
						M_secondLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn && !GameManager.isThirdLeftTurn) {

					// Three done, third left pending: the train follows thirdLeftPath.
					distance = Vector3.Distance (thirdLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, thirdLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (thirdLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (thirdLeftPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn  && GameManager.isSecondLeftTurn && GameManager.isThirdLeftTurn) {

					// All four flags set: the main path for the rest of the run.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------
			if (distance <= reachDistance) {
				// Shared advance for all five stages.
				currentPoint++;
			}


			//---------1R 2L 3R ------- VALLAI
		} else if (totalTurns.Equals ("1R2L3R")) {
			
			// Layout "1R2L3R" runs firstRightPath, firstLeftPath, secondRightPath, then path.
			float distance = 0;
			// Guard on path's length for every chain indexed below.
			if (currentPoint < path.Length) {

				// All three flags clear selects the first stage.
				if (!GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn) {
					// The train tracks firstRightPath until isFirstRightTurn is set.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}

					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn) {
					
					// First right done: the train follows firstLeftPath.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}

					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstRightTurn  && GameManager.isFirstLeftTurn && !GameManager.isSecondRightTurn) {

					// Right and left done, second right pending: the train follows
					// secondRightPath.
					distance = Vector3.Distance (secondRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
				
					if (Look_Obj != null) {
						M_secondRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondRightTurn) {

					// All three set: the main path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------
			if (distance <= reachDistance) {
				// Advances the index common to all stages.
				currentPoint++;
			}

			//---------1R 2R 3L 4L 5R ------- VALLAI
		} else if (totalTurns.Equals ("1R2R3L4L5R")) {
			
			// Layout "1R2R3L4L5R" has six stages: first right, second right, first left, second
			// left, third right, then path. Each stage tests all five flags, so they must be
			// raised in this order.
			float distance = 0;
			// One guard on path's length covers all six chains.
			if (currentPoint < path.Length) {

				// Stage one needs all five flags clear.
				if (!GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn) {
					// The train starts on firstRightPath.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}

					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn) {
					
					// First right done: the train moves onto secondRightPath.
					distance = Vector3.Distance (secondRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
					}

					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstRightTurn  && GameManager.isSecondRightTurn && !GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn) {
					
					// Both rights done: the train follows firstLeftPath.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
				
					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn) {
					
					// Rights and first left done: the train continues on secondLeftPath.
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
					}

				} else if (GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isThridRightTurn) {
					
					// Four done, third right pending: the train follows thirdRightPath.
					distance = Vector3.Distance (thirdRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, thirdRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (thirdRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (thirdRightPath [currentPoint].transform);
					}
					//5.IF ALL VALLAI ARE COMPLETED
				} else if (GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isThridRightTurn) {
					
					// All five flags set: the main path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------
			if (distance <= reachDistance) {
				// The shared advance for the six stages.
				currentPoint++;
			}

			//---------1L 2R 3R 4R VALLAI
		} else if (totalTurns.Equals ("1L2R3R4R")) {
			
			// Layout "1L2R3R4R" runs first left, first right, second right, third right, then
			// path. The path stage tests isFourthRightTurn as clear.
			float distance = 0;
			// Guard on path's length for the shared index.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED

				if (!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {
					// All five flags clear: the train follows firstLeftPath.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}

					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {
					// First left done: the train switches to firstRightPath.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}

					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstLeftTurn  && GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {

					// First left and right done: the train continues on secondRightPath.
					distance = Vector3.Distance (secondRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					
					if (Look_Obj != null) {
						M_secondRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {

					// Three done: the train follows thirdRightPath.
					distance = Vector3.Distance (thirdRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, thirdRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (thirdRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (thirdRightPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn  && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {

					// First four flags set with the fourth right flag clear: the train follows the
					// main path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------
			if (distance <= reachDistance) {
				// Advance outside the guard, as in most layouts.
				currentPoint++;
			}

			//---------1L 2R 3R 4R 5R VALLAI
		} else if (totalTurns.Equals ("1L2R3R4R5R")) {
			
			// Layout "1L2R3R4R5R" runs first left, then first to fourth right, then path, testing
			// the same five flags as "1L2R3R4R".
			float distance = 0;
			// Only path's length bounds the index across six chains.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED

				if (!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {
					// All flags clear: the train follows firstLeftPath.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}

					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {
					// Left done: the train follows firstRightPath.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}

					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstLeftTurn  && GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {

					// Left and first right done: the train continues on secondRightPath.
					distance = Vector3.Distance (secondRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && !GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {

					// Second right done: the train follows thirdRightPath.
					distance = Vector3.Distance (thirdRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, thirdRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_thirdRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (thirdRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (thirdRightPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn  && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && !GameManager.isFourthRightTurn) {

					// Third right done, fourth pending: the train follows fourthRightPath.
					distance = Vector3.Distance (fourthRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, fourthRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
	
					if (Look_Obj != null) {
						M_fourthRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (fourthRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (fourthRightPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn && GameManager.isThridRightTurn && GameManager.isFourthRightTurn) {

					// All five set: the main path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------
			if (distance <= reachDistance) {
				// The shared index advance.
				currentPoint++;
			}

			//---------1L 2R 3L ------- VALLAI
		} else if (totalTurns.Equals ("1L2R3L")) {
			
			// Layout "1L2R3L" runs firstLeftPath, firstRightPath, secondLeftPath, then path.
			float distance = 0;
			// Guard on path's length for all four chains.
			if (currentPoint < path.Length) {

				// All three flags clear selects the first stage.
				if (!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn) {
					// The train follows the first left chain.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}

					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn) {
					// First left done: the train follows firstRightPath.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}

					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstLeftTurn  && GameManager.isFirstRightTurn && !GameManager.isSecondLeftTurn) {

					// Both first turns done: the train continues on secondLeftPath.
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondLeftTurn) {

					// All three set: the main path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------			
			if (distance <= reachDistance) {

				// Advances the index for whichever stage ran.
				currentPoint++;
			}

			//---------1R 2R ------- VALLAI
		} else if (totalTurns.Equals ("1R2R")) {
			
			// Layout "1R2R" runs firstRightPath, secondRightPath, then path.
			float distance = 0;

			// Guard on path's length for the shared index.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				if (!GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn) {
					// Neither right flag set: the train uses the first right chain.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}

					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn) {
					// First right done: the train follows secondRightPath.
					distance = Vector3.Distance (secondRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
				
					if (Look_Obj != null) {
						M_secondRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
					}
					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstRightTurn  && GameManager.isSecondRightTurn) {

					// Both set: the main path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}
			}
			//------NEXT POINT---------			
			if (distance <= reachDistance) {

				// The index advance shared by the three stages.
				currentPoint++;
			}

			//---------1L 2L 3R ------- VALLAI
		} else if (totalTurns.Equals ("1L2L3R")) {
			
			// Layout "1L2L3R" runs firstLeftPath, secondLeftPath, firstRightPath, then path.
			float distance = 0;

			// Guard on path's length.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED
				if (!GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn) {
					// No flags set: the train follows the first left chain.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}

					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn) {
					// First left done: the train follows secondLeftPath.
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
					}
					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn) {

					// Both lefts done: the train follows firstRightPath.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isFirstRightTurn) {

					// All three set: the main path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------
			if (distance <= reachDistance) {
				// Advance for this layout.
				currentPoint++;
			}

			//---------1L 2L 3R 4R ------- VALLAI
		} else if (totalTurns.Equals ("1L2L3R4R")) {
			
			// Layout "1L2L3R4R" runs first left, second left, first right, second right, then
			// path.
			float distance = 0;
			// Guard on path's length for five chains.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED
				if (!GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn) {
					// All four flags clear: the train follows firstLeftPath.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}

					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstLeftTurn && !GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn) {
					// First left done: the train follows secondLeftPath.
					distance = Vector3.Distance (secondLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_secondLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondLeftPath [currentPoint].transform);
					}
					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && !GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn) {

					// Both lefts done: the train follows firstRightPath.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
				
					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}
				} else if (GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isFirstRightTurn && !GameManager.isSecondRightTurn) {

					// Three done, second right pending: the train follows secondRightPath.
					distance = Vector3.Distance (secondRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, secondRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
	
					if (Look_Obj != null) {
						M_secondRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (secondRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (secondRightPath [currentPoint].transform);
					}

				} else if (GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn && GameManager.isFirstRightTurn && GameManager.isSecondRightTurn) {

					// All four set: the main path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}
			}

			//------NEXT POINT---------			
			if (distance <= reachDistance) {

				// Shared index advance.
				currentPoint++;
			}


			//---------1L 2R ------- VALLAI
		} else if (totalTurns.Equals ("1L2R_TURN")) {
			
			// Layout "1L2R_TURN" runs firstLeftPath, firstRightPath, then path. Its suffix is
			// upper case, unlike "1L_Turn" and "1R_Turn", and Equals compares case.
			float distance = 0;

			// Guard on path's length.
			if (currentPoint < path.Length) {

				//1.IF FIRST TYPE TURN IS NOT COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				if (!GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn) {
					// Neither flag set: the train follows the left chain.
					distance = Vector3.Distance (firstLeftPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstLeftPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstLeftPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstLeftPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstLeftPath [currentPoint].transform);
					}
					//2.IF FIRST TYPE TURN IS COMPLETED AND SEC TYPE TURN IS NOT COMPLETED
				} else if (GameManager.isFirstLeftTurn && !GameManager.isFirstRightTurn) {
					// Left done: the train follows firstRightPath.
					distance = Vector3.Distance (firstRightPath [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, firstRightPath [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));

					if (Look_Obj != null) {
						M_firstRightPath ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (firstRightPath [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (firstRightPath [currentPoint].transform);
					}
					//3.IF BOTH VALLAI ARE COMPLETE
				} else if (GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn) {

					// Both set: the main path.
					distance = Vector3.Distance (path [currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, path [currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
				
					if (Look_Obj != null) {
						M_path ();
					} else {
						Quaternion rotation = Quaternion.LookRotation (path [currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt (path [currentPoint].transform);
					}
				}

			}

			//------NEXT POINT---------			
			if (distance <= reachDistance) {

				// Final advance of the last layout branch.
				currentPoint++;
			}
		}
	
	}



	/// <summary>
	/// Smoothed facing for the main path. Look_Obj is placed on the train and aimed at the
	/// waypoint, and its rotation becomes the Lerp target. The train eases toward that rotation
	/// instead of snapping to it.
	/// </summary>
	void M_path ()
	{
		// Moving the helper onto the train first makes its LookAt direction match the
		// train-to-waypoint direction.
		Look_Obj.position = gameObject.transform.position;
		// Reads path at currentPoint with no bounds check of its own; Update calls this only
		// inside its guard on path's length.
		Look_Obj.LookAt (path [currentPoint].transform);
		// At speed 0 the facing is frozen, so a stopped train does not keep swinging toward the
		// next point.
		if (GameManager.speed > 0) {
			// Lerp with t = deltaTime * TurnSpeed; at 0.02 s and 3 that is 0.06, so each frame
			// closes about 6% of the remaining angle.
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}

	}

	/// <summary>
	/// Same smoothed turn as M_path, aimed at firstRightPath.
	/// </summary>
	void M_firstRightPath ()
	{
		Look_Obj.position = gameObject.transform.position;
		// Indexed with the shared currentPoint, so it depends on firstRightPath being as long as
		// the index Update has reached.
		Look_Obj.LookAt (firstRightPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			// Eases the train toward the helper's rotation only while speed is above zero.
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}

	}

	/// <summary>
	/// Same smoothed turn, aimed at firstLeftPath.
	/// </summary>
	void M_firstLeftPath ()
	{
		Look_Obj.position = gameObject.transform.position;
		// Aims the helper at the left-turn waypoint with the shared index.
		Look_Obj.LookAt (firstLeftPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}

	}

	/// <summary>
	/// Same smoothed turn, aimed at secondRightPath.
	/// </summary>
	void M_secondRightPath ()
	{
		Look_Obj.position = gameObject.transform.position;
		// Aims at the second right chain's waypoint at the current index.
		Look_Obj.LookAt (secondRightPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}

	}

	/// <summary>
	/// Same smoothed turn, aimed at secondLeftPath.
	/// </summary>
	void M_secondLeftPath ()
	{
		Look_Obj.position = gameObject.transform.position;
		// Aims at the second left chain's waypoint.
		Look_Obj.LookAt (secondLeftPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}
	}

	/// <summary>
	/// Same smoothed turn, aimed at thirdLeftPath.
	/// </summary>
	void M_thirdLeftPath ()
	{
	
		Look_Obj.position = gameObject.transform.position;
		// Aims at the third left chain's waypoint.
		Look_Obj.LookAt (thirdLeftPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}

	}

	/// <summary>
	/// Same smoothed turn, aimed at thirdRightPath.
	/// </summary>
	void M_thirdRightPath ()
	{
	
		Look_Obj.position = gameObject.transform.position;
		// Aims at the third right chain's waypoint.
		Look_Obj.LookAt (thirdRightPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}
	}

	/// <summary>
	/// Same smoothed turn, aimed at fourthRightPath.
	/// </summary>
	void M_fourthRightPath ()
	{
	
		Look_Obj.position = gameObject.transform.position;
		// Aims at the fourth right chain's waypoint.
		Look_Obj.LookAt (fourthRightPath [currentPoint].transform);
		if (GameManager.speed > 0) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}
	
	}

	/// <summary>
	/// Unity calls this in the editor to draw gizmos, so every waypoint chain appears in the Scene
	/// view as a white iTween curve while the track is being laid out.
	/// </summary>
	void OnDrawGizmos ()
	{
		//PATH
		iTween.DrawPath (path, Color.white);
		// Each chain is drawn in the same colour, so overlapping turn chains look alike in the
		// editor.
		iTween.DrawPath (firstRightPath, Color.white);
		// The first left chain, drawn over the others.
		iTween.DrawPath (firstLeftPath, Color.white);
		// The second right chain.
		iTween.DrawPath (secondRightPath, Color.white);
		// The second left chain.
		iTween.DrawPath (secondLeftPath, Color.white);
		// The third left chain.
		iTween.DrawPath (thirdLeftPath, Color.white);
		// The third right chain.
		iTween.DrawPath (thirdRightPath, Color.white);
		// The fourth right chain, the last of the eight arrays drawn here.
		iTween.DrawPath (fourthRightPath, Color.white);
	}
}
