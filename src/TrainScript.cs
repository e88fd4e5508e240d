/*
 * Drives the GameObject along waypoint Transforms each frame, at a pace taken from
 * GameManager.speed. It also keeps the engine sound in step with speed, pause, game over and a
 * stored sound setting. The string totalTurns selects a routing table in which GameManager turn
 * flags choose which of eight waypoint arrays is followed, and every array is indexed by the
 * shared counter currentPoint. Update measures the distance to the current waypoint, steps toward
 * it, turns to face it, and advances currentPoint once within reachDistance. Steering is either
 * smoothed through Look_Obj by the M_ methods or snapped by LookAt, and Start restores
 * currentPoint from SavePoint after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls Start once and Update every frame. The public fields are set in the Inspector.
/// Waypoint positions are read live from their Transforms each frame, so moving a waypoint object
/// in the scene changes where the train heads. The only state carried between frames is
/// currentPoint, isSoundOn, reachDistance and the static SavePoint.
/// </summary>
public class TrainScript : MonoBehaviour
{
	/// <summary>
	/// Looping engine sound. Update rewrites its pitch every frame and starts or stops it, so any
	/// pitch set on the component itself is replaced as soon as play begins.
	/// </summary>
	public AudioSource trainSound;
	/// <summary>
	/// Route key compared with the case-sensitive, ordinal string.Equals against the literal names
	/// in Update, such as "1L2R" or "100". A value that matches none of them leaves the train
	/// standing, because no block runs. A null value makes the first Equals call throw. What each
	/// name does is defined only by its block in Update.
	/// </summary>
	public string totalTurns;
	/// <summary>
	/// Followed once every turn flag that the selected route tests has been set, and the only array
	/// used by the "100" route. Its length is the bound that every route checks currentPoint
	/// against, even when another array is the one being indexed.
	/// </summary>
	public Transform[] path;
	/// <summary>
	/// Branch arrays, chosen by totalTurns and the GameManager turn flags. Each is read at index
	/// currentPoint after that index was checked only against path.Length, so an array in use needs
	/// entries up to the highest index the train reaches on it. Switching arrays keeps
	/// currentPoint, so after a switch the train heads for the entry with the same index in the
	/// newly chosen array, not for that array's first point.
	/// </summary>
	public Transform[] firstRightPath;
	public Transform[] firstLeftPath;
	/// <summary>
	/// Used by routes that have a second right stage, such as "1R2R", "1L2R3R" and "1L2L3R4R". It
	/// is always reached through an earlier array, never as the starting array.
	/// </summary>
	public Transform[] secondRightPath;
	/// <summary>
	/// Used by routes whose second left stage follows an earlier stage, such as "1L2L", "1L2R3L"
	/// and "1R2L3L4L5R6R".
	/// </summary>
	public Transform[] secondLeftPath;
	/// <summary>
	/// Used by exactly four routes: "1L2L3L", "1R2L3L4L", "1L2R3L4L" and "1R2L3L4L5R6R".
	/// </summary>
	public Transform[] thirdLeftPath;
	/// <summary>
	/// Used by routes with a third right stage, including "1R2R3R", "1R2R3L4R", "1L2R3R4R" and
	/// "1L2R3R4R5R".
	/// </summary>
	public Transform[] thirdRightPath;
	/// <summary>
	/// Used only by "1R2R3R4R" and "1L2R3R4R5R", in each case as the last branch array before path.
	/// </summary>
	public Transform[] fourthRightPath;
	/// <summary>
	/// Index of the waypoint being approached, shared by all arrays. Update raises it by one each
	/// time the train comes within reachDistance. Delay_SavePoint overwrites it with SavePoint one
	/// second after Start. Because it is public, an Inspector value sets where the train heads
	/// during that first second.
	/// </summary>
	public int currentPoint;
	/// <summary>
	/// Tracks whether Update last started the sound, so Play runs once per start instead of every
	/// frame. Calling AudioSource.Play on every frame would keep restarting the clip from its
	/// beginning.
	/// </summary>
	bool isSoundOn = false;
	/// <summary>
	/// Optional helper Transform used as an aiming tool. The M_ methods move it onto the train,
	/// point it at the waypoint and blend the train's rotation toward it. Its own position and
	/// rotation are overwritten each frame while it is used. When it is unassigned, the train is
	/// turned instantly with LookAt instead.
	/// </summary>
	public Transform Look_Obj;
	/// <summary>
	/// Radius around a waypoint that counts as reached. Update recomputes it at the start of every
	/// frame before any read, so the initial 3.0 never affects movement.
	/// </summary>
	float reachDistance = 3.0f;
	/// <summary>
	/// Multiplier on Time.deltaTime for the rotation blend in the M_ methods. At 3 and a 0.02 s
	/// frame, the blend factor is 0.06, so each frame moves the train's rotation about 6% of the
	/// way toward the aim.
	/// </summary>
	float TurnSpeed = 3.0f;
	/// <summary>
	/// Static, so one value is shared by every TrainScript and outlives any single instance or
	/// scene. Being static, it is not serialized and starts at 0 when the program starts. Whatever
	/// value is stored here when an instance's one-second delay ends becomes that train's
	/// currentPoint.
	/// </summary>
	public static int SavePoint = 0;
	// Use this for initialization
	void Start()
	{
		// The restore runs as a coroutine so it happens one second after Start rather than
		// immediately. Until then, Update already moves the train toward the waypoint at the
		// serialized currentPoint.
		StartCoroutine(Delay_SavePoint());
	}

	/// <summary>
	/// Waits one second of scaled game time, then copies SavePoint into currentPoint.
	/// WaitForSeconds uses scaled time, so while Time.timeScale is 0 the wait does not elapse and
	/// the restore is held back until time runs again.
	/// </summary>
	IEnumerator Delay_SavePoint()
	{
		yield return new WaitForSeconds(1);
		// Replaces whatever index Update reached during the first second, so the train retargets
		// the waypoint numbered SavePoint in whichever array is active. If SavePoint is at or past
		// path.Length, every route's bound check fails and the train is not moved at all.
		currentPoint = SavePoint;
		StopCoroutine(Delay_SavePoint());
	}

	// Update is called once per frame
	void Update()
	{

		// Levels 10 and 11 use a fixed reach radius of 11 whatever the speed. Every other level
		// takes the radius from the speed bands below.
		if (GameManager.levelNo == 10 || GameManager.levelNo == 11)
		{
			reachDistance = 11;
		}
		else
		{
			// Speed bands: 140 and above gives 5 (the 160 band also gives 5), 100 up to 140 gives
			// 4, 50 up to 100 gives 3, and below 50, including 0 and negative values, gives 2. For
			// example, speed 120 gives 4, so the train turns to the next point while still 4 units
			// short of the current one. Larger radii make the train switch targets earlier at
			// higher speeds.
			if (GameManager.speed >= 160)
			{
				reachDistance = 5;
			}
			else if (GameManager.speed >= 140)
			{
				reachDistance = 5;
			}
			else if (GameManager.speed >= 100)
			{
				reachDistance = 4;
			}
			else if (GameManager.speed >= 50)
			{
				reachDistance = 3;
			}
			else if (GameManager.speed < 50)
			{
				reachDistance = 2;
			}
		}
		// Pitch follows speed linearly up to 50 and is held at 1 above it. Speed 25 gives 0.5,
		// speed 50 gives 1, and speed 0 gives 0, so a slow train sounds lower.
		if (GameManager.speed <= 50f)
		{
			trainSound.pitch = GameManager.speed / 50f;
		}
		else
		{
			trainSound.pitch = 1;
		}
		// Starts the sound only on the change from off to on: the train moves at speed 1 or more,
		// isSoundOn is still false, the stored SoundOnOff value is 0, and the game is neither
		// paused nor over. PlayerPrefs.GetInt returns 0 for a key that was never saved, so a
		// missing setting counts as 0 here. Speeds between 0 and 1 never start the sound.
		if (GameManager.speed >= 1 && isSoundOn == false && PlayerPrefs.GetInt("SoundOnOff") == 0 && GameManager.isGamePause == false && GameManager.isGameOver == false)
		{
			isSoundOn = true;
			trainSound.Play();
		}
		else if ((GameManager.speed == 0 && isSoundOn == true && PlayerPrefs.GetInt("SoundOnOff") == 1) || GameManager.isGamePause == true || GameManager.isGameOver == true)
		{
			// Reached when the game is paused or over, whatever the speed and setting, or when
			// speed is exactly 0 with the sound on and SoundOnOff at 1. With SoundOnOff at 0,
			// dropping to speed 0 does not stop the source; the pitch computed above becomes 0
			// instead. Clearing isSoundOn lets the first branch call Play again once play resumes.
			isSoundOn = false;
			trainSound.Stop();
		}
		else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
		{
			// Any frame with SoundOnOff at 1 that neither earlier branch handled stops the source.
			// Turning the setting to 1 therefore silences the train within one frame, even while
			// it moves. Stop is called on every such frame, and isSoundOn stays false.
			isSoundOn = false;
			trainSound.Stop();
		}
		// Sound handling runs before this return, so on the frame the game ends the branch above
		// has already stopped the source. After that, no movement, steering or waypoint advance
		// happens.
		if (GameManager.isGameOver)
		{
			return;
		}
		if (totalTurns.Equals("1L"))
		{
			// Route "1L" has one switch, read from GameManager.isFirstRightTurn: false follows
			// firstLeftPath and true follows path. dist starts at 0, so when currentPoint is
			// already at or past path.Length the reach test below still passes and currentPoint
			// rises by one each frame while the train stays where it is.
			float dist = 0;
			// The bound is path.Length even on frames where firstLeftPath is indexed, so
			// firstLeftPath is read up to the same indices as path.
			if (currentPoint < path.Length)
			{
				// The flag is read every frame and the choice is not latched. If the flag went
				// back to false, the train would return to firstLeftPath at the current index.
				if (GameManager.isFirstRightTurn == false)
				{
					// Distance is measured before the step below. The reach test therefore uses
					// where the train stood at the start of the frame, not where it ends up after
					// moving.
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					// MoveTowards moves at most Time.deltaTime * speed * 0.5 and never overshoots
					// the target. At speed 100 and a 0.02 s frame, the step is up to 1 unit; at
					// speed 0 the train does not move. Motion is a straight line to the point,
					// with no curve between waypoints.
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					// Smooth steering through the helper when Look_Obj is assigned; otherwise the
					// train is turned at once to face the waypoint.
					if (Look_Obj != null)
					{
						// The helper reads the same array and index as this branch, so the train
						// faces the point it is moving toward.
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						// LookAt turns the train at once so its forward axis points at the
						// waypoint, using world up. Unlike the helper path, this also happens when
						// speed is 0.
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true)
				{
					// With the switch set, the same index is read from path, so the train heads
					// straight for path[currentPoint] from wherever it stood on the branch.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Reached-waypoint test. With reachDistance 3, a start-of-frame distance of 2.5
			// advances the index, while 3.2 waits for a later frame. At most one waypoint is
			// advanced per frame.
			if (dist <= reachDistance)
			{
				// The next frame aims at the following index in whichever array is then chosen.
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1L_Turn"))
		{
			// Route "1L_Turn" has the same shape as "1L" but is switched by
			// GameManager.isFirstLeftTurn: false follows firstLeftPath and true follows path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// The left flag alone decides the array each frame. Both outcomes share
				// currentPoint, so the switch changes direction but keeps progress along the
				// index.
				if (GameManager.isFirstLeftTurn == false)
				{
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					// Step size is speed * 0.5 units per second in every array, so changing arrays
					// never changes pace.
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true)
				{
					// From here on, only path is indexed, which the bound check above already
					// guards.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// This test also runs on frames where no array was indexed, because dist keeps its
			// default of 0.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1L2R"))
		{
			// Route "1L2R" uses isFirstRightTurn and isFirstLeftTurn. Both false follows
			// firstRightPath, only isFirstLeftTurn true follows firstLeftPath, and both true
			// follows path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// Each branch tests an exact flag pattern, so the order of the branches does not
				// matter. The pattern with only isFirstRightTurn true has no branch, so dist stays
				// 0 and currentPoint advances each frame without moving the train.
				if (GameManager.isFirstRightTurn == false && GameManager.isFirstLeftTurn == false) //two end point
				{
					// Distance to the firstRightPath point at the shared index, read before the
					// move.
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == false && GameManager.isFirstLeftTurn == true) //one end point
				{
					// After the left switch, the same index is looked up in firstLeftPath, so the
					// target jumps to that array's entry with the current number.
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true) //zero end point
				{
					// Once both switches are set, the train stays on path for the rest of this
					// route.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Because this check sits outside the bound check, dist of 0 keeps advancing
			// currentPoint after the last waypoint.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1R2L"))
		{
			// Route "1R2L" uses isFirstRightTurn and isFirstLeftTurn. Both false follows
			// firstRightPath, isFirstRightTurn alone follows firstLeftPath, and both true follows
			// path. Here the right flag moves the train off the starting array.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// The starting array is firstRightPath, used while neither switch has been set.
				if (GameManager.isFirstRightTurn == false && GameManager.isFirstLeftTurn == false)
				{
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == false) //one end point
				{
					// Right flag set, left still clear: the train follows firstLeftPath at the
					// current index.
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true) //zero end point
				{
					// Both flags set: path is followed for the rest of the route.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Same reach rule as the other routes: advance when the start-of-frame distance is at
			// most reachDistance.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1R_Turn"))
		{
			// Route "1R_Turn" mirrors "1L_Turn" and is keyed on isFirstRightTurn: false follows
			// firstRightPath and true follows path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				if (GameManager.isFirstRightTurn == false)
				{
					// Start-of-frame distance to firstRightPath[currentPoint], which decides the
					// advance below.
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true)
				{
					// Once isFirstRightTurn is true, the train follows path from the current index
					// onward.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// An index beyond path.Length keeps rising each frame, because dist stays at its
			// default 0.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1L2L3L"))
		{
			// Route "1L2L3L": setting the left flags in order, first, second, third, moves the
			// train through firstLeftPath, secondLeftPath, thirdLeftPath and finally path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// Each branch needs all earlier flags true and all later ones false. A flag set
				// out of order, such as the second before the first, matches no branch, and the
				// train stands while currentPoint advances.
				if (GameManager.isFirstLeftTurn == false && GameManager.isSecondLeftTurn == false && GameManager.isThirdLeftTurn == false) //three end point
				{
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == false && GameManager.isThirdLeftTurn == false) //two end point
				{
					// First left flag set: the train follows secondLeftPath at the same index.
					dist = Vector3.Distance(secondLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isThirdLeftTurn == false) //one end point
				{
					// First and second flags set: thirdLeftPath is followed.
					dist = Vector3.Distance(thirdLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, thirdLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_thirdLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(thirdLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(thirdLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isThirdLeftTurn == true) //zero end point
				{
					// All three flags set: path is followed to its end.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// The advance here uses whichever of the four distances was computed this frame.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1L2L"))
		{
			// Route "1L2L": no left flags follows firstLeftPath, only the first follows
			// secondLeftPath, and both follow path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// Both left flags clear is the starting state of this route.
				if (GameManager.isFirstLeftTurn == false && GameManager.isSecondLeftTurn == false) //two end point
				{
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == false) //one end point
				{
					// First left flag set, second clear: secondLeftPath is followed.
					dist = Vector3.Distance(secondLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true) //zero end point
				{
					// Both flags set: path is followed.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// A start-of-frame distance at or under reachDistance moves the target on by one
			// index.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1L2R3L4R"))
		{
			// Route "1L2R3L4R" reads four flags in the order isFirstLeftTurn, isFirstRightTurn,
			// isSecondLeftTurn, isSecondRightTurn. Each flag set in that order moves the train
			// from firstLeftPath to firstRightPath, secondLeftPath, secondRightPath and finally
			// path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// All four flags clear is the starting state, with the train on firstLeftPath.
				if (GameManager.isFirstLeftTurn == false && GameManager.isFirstRightTurn == false && GameManager.isSecondLeftTurn == false && GameManager.isSecondRightTurn == false) //four end point
				{
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == false && GameManager.isSecondLeftTurn == false && GameManager.isSecondRightTurn == false) //three end point
				{
					// Only isFirstLeftTurn set: firstRightPath is followed.
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondLeftTurn == false && GameManager.isSecondRightTurn == false ) //two end point
				{
					// First left and first right set: secondLeftPath is followed.
					dist = Vector3.Distance(secondLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isSecondRightTurn == false) //one end point
				{
					// Three flags set with isSecondRightTurn still clear: secondRightPath is
					// followed.
					dist = Vector3.Distance(secondRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondLeftTurn == true &&  GameManager.isSecondRightTurn == true) //zero end point
				{
					// All four set: path is followed.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Reach test for this route, placed outside the bound check.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1R2L3R4L"))
		{
			// Route "1R2L3R4L" uses only two arrays: firstRightPath while all four flags are
			// false, and path once isFirstRightTurn is set, together with any of the later
			// patterns listed.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// Starting state: isFirstRightTurn, isFirstLeftTurn, isSecondRightTurn and
				// isSecondLeftTurn all false.
				if (GameManager.isFirstRightTurn == false && GameManager.isFirstLeftTurn == false && GameManager.isSecondRightTurn == false && GameManager.isSecondLeftTurn == false) //four end point
				{
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if ((GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == false && GameManager.isSecondRightTurn == false && GameManager.isSecondLeftTurn == false) || //three end point
					(GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondRightTurn == false && GameManager.isSecondLeftTurn == false) || 
					(GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondRightTurn == true && GameManager.isSecondLeftTurn == false) ||
					(GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondRightTurn == true && GameManager.isSecondLeftTurn == true)) //zero end point
				{
					// The combined condition accepts the four patterns produced by setting the
					// flags in the order first right, first left, second right, second left. Every
					// stage after the first therefore runs on path. Other patterns match neither
					// branch.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
				// Here the reach test sits inside the bound check, so once currentPoint equals
				// path.Length it stops rising instead of growing every frame.
				if (dist <= reachDistance)
				{
					currentPoint++;
				}
			}
		}
		else if (totalTurns.Equals("1R2L3L4L"))
		{
			// Route "1R2L3L4L": the first branch tests isFirstRightTurn, isFirstLeftTurn,
			// isSecondRightTurn and isSecondLeftTurn. The later branches test isFirstRightTurn,
			// isFirstLeftTurn, isSecondLeftTurn and isThirdLeftTurn. In that later order, the
			// arrays run firstLeftPath, secondLeftPath, thirdLeftPath and path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// firstRightPath is followed only while all four of its tested flags are false, so
				// a true isSecondRightTurn by itself keeps the train off it.
				if (GameManager.isFirstRightTurn == false && GameManager.isFirstLeftTurn == false && GameManager.isSecondRightTurn == false && GameManager.isSecondLeftTurn == false) //four end point
				{
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == false && GameManager.isSecondLeftTurn == false && GameManager.isThirdLeftTurn == false) //three end point
				{
					// isFirstRightTurn set and the three left flags clear: firstLeftPath is
					// followed.
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == false && GameManager.isThirdLeftTurn == false) //two end point
				{
					// First right and first left set: secondLeftPath is followed.
					dist = Vector3.Distance(secondLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isThirdLeftTurn == false) //one end point
				{
					// Second left also set, third left clear: thirdLeftPath is followed.
					dist = Vector3.Distance(thirdLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, thirdLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_thirdLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(thirdLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(thirdLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isThirdLeftTurn == true) //zero end point
				{
					// All four of the later flags set: path is followed.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
				// Inside the bound check, so currentPoint stops at path.Length.
				if (dist <= reachDistance)
				{
					currentPoint++;
				}
			}
		}
		else if (totalTurns.Equals("100"))
		{
			// Route "100" has no switches: the train follows path from currentPoint to its end.
			// After the last point, currentPoint keeps growing by one per frame, because dist
			// stays 0.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// At speed 100, reachDistance is 4. A waypoint 3.5 units away at the start of the
				// frame is therefore counted as reached.
				dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
				gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
				if (Look_Obj != null)
				{
					// Steering aims at the same path entry that was just moved toward.
					M_path();
				}
				else
				{
					Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
					gameObject.transform.LookAt(path[currentPoint].transform);
				}
			}
			// Reach test outside the bound check, as in most routes.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1R2R3R4R"))
		{
			// Route "1R2R3R4R": the right flags, read from isFirstRightTurn, isSecondRightTurn,
			// isThridRightTurn and isFourthRightTurn, step the train through firstRightPath,
			// secondRightPath, thirdRightPath, fourthRightPath and path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// All four right flags clear is the starting state.
				if (GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false && GameManager.isFourthRightTurn == false) //four end point
				{
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false && GameManager.isFourthRightTurn == false) //three end point
				{
					// First right set: secondRightPath is followed.
					dist = Vector3.Distance(secondRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isThridRightTurn == false && GameManager.isFourthRightTurn == false) //two end point
				{
					// First and second set: thirdRightPath is followed.
					dist = Vector3.Distance(thirdRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, thirdRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_thirdRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(thirdRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(thirdRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isThridRightTurn == true && GameManager.isFourthRightTurn == false) //one end point
				{
					// Three flags set and isFourthRightTurn clear: fourthRightPath is followed.
					dist = Vector3.Distance(fourthRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, fourthRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_fourthRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(fourthRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(fourthRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isThridRightTurn == true && GameManager.isFourthRightTurn == true) //zero end point
				{
					// All four set: path is followed to its end.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
				// Inside the bound check, so the index holds at path.Length once the last waypoint
				// is reached.
				if (dist <= reachDistance)
				{
					currentPoint++;
				}
			}
		}
		else if (totalTurns.Equals("1R2R3R"))
		{
			// Route "1R2R3R": no right flags follows firstRightPath, first follows
			// secondRightPath, first and second follow thirdRightPath, and all three follow path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// Starting state: isFirstRightTurn, isSecondRightTurn and isThridRightTurn all
				// false.
				if (GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false) //three end point
				{
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false) //two end point
				{
					// First right set: secondRightPath at the shared index.
					dist = Vector3.Distance(secondRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isThridRightTurn == false) //one end point
				{
					// First two set: thirdRightPath.
					dist = Vector3.Distance(thirdRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, thirdRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_thirdRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(thirdRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(thirdRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isThridRightTurn == true) //zero end point
				{
					// All three set: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
				// Reach test nested in the bound check, so currentPoint does not rise past
				// path.Length.
				if (dist <= reachDistance)
				{
					currentPoint++;
				}
			}
		}
		else if (totalTurns.Equals("1L2R3R"))
		{
			// Route "1L2R3R" reads flags in the order isFirstLeftTurn, isFirstRightTurn,
			// isSecondRightTurn. The train follows firstLeftPath, then firstRightPath, then
			// secondRightPath, then path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// All three flags clear: firstLeftPath.
				if (GameManager.isFirstLeftTurn == false && GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false) //three end point
				{
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false) //two end point
				{
					// Left flag set: firstRightPath.
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == false) //one end point
				{
					// Left and first right set: secondRightPath.
					dist = Vector3.Distance(secondRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true) //zero end point
				{
					// All three set: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Outside the bound check, as in "1L2R3L4R".
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1L2R3L4L"))
		{
			// Route "1L2R3L4L" reads flags in the order isFirstLeftTurn, isFirstRightTurn,
			// isSecondLeftTurn, isThirdLeftTurn. The train follows firstLeftPath, firstRightPath,
			// secondLeftPath, thirdLeftPath, then path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// All four clear: the train starts on firstLeftPath.
				if (GameManager.isFirstLeftTurn == false && GameManager.isFirstRightTurn == false && GameManager.isSecondLeftTurn == false && GameManager.isThirdLeftTurn == false) //four end point
				{
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == false && GameManager.isSecondLeftTurn == false && GameManager.isThirdLeftTurn == false) //three end point
				{
					// Only isFirstLeftTurn set: firstRightPath.
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondLeftTurn == false && GameManager.isThirdLeftTurn == false) //two end point
				{
					// First left and first right set: secondLeftPath.
					dist = Vector3.Distance(secondLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isThirdLeftTurn == false) //one end point
				{
					// Second left also set: thirdLeftPath.
					dist = Vector3.Distance(thirdLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, thirdLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_thirdLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(thirdLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(thirdLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isThirdLeftTurn == true) //zero end point
				{
					// All four set: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Reach test for this route.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1R2L3R"))
		{
			// Route "1R2L3R" reads flags in the order isFirstRightTurn, isFirstLeftTurn,
			// isSecondRightTurn. The train follows firstRightPath, firstLeftPath, secondRightPath,
			// then path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// All three clear: firstRightPath.
				if (GameManager.isFirstRightTurn == false && GameManager.isFirstLeftTurn == false && GameManager.isSecondRightTurn == false) //three end point
				{
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == false && GameManager.isSecondRightTurn == false) //two end point
				{
					// First right set: firstLeftPath.
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondRightTurn == false) //one end point
				{
					// First right and first left set: secondRightPath.
					dist = Vector3.Distance(secondRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondRightTurn == true) //zero end point
				{
					// All three set: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Reach test outside the bound check.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1R2R3L4L5R"))
		{
			// Route "1R2R3L4L5R" reads flags in the order isFirstRightTurn, isSecondRightTurn,
			// isFirstLeftTurn, isSecondLeftTurn, isThridRightTurn. The train follows
			// firstRightPath, secondRightPath, firstLeftPath, secondLeftPath, thirdRightPath and
			// finally path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// All five clear: firstRightPath.
				if (GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false && GameManager.isFirstLeftTurn == false && GameManager.isSecondLeftTurn == false && GameManager.isThridRightTurn == false) //five end point
				{
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == false && GameManager.isFirstLeftTurn == false && GameManager.isSecondLeftTurn == false && GameManager.isThridRightTurn == false) //four end point
				{
					// First right set: secondRightPath.
					dist = Vector3.Distance(secondRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isFirstLeftTurn == false && GameManager.isSecondLeftTurn == false && GameManager.isThridRightTurn == false) //three end point
				{
					// Both right flags set, lefts clear: firstLeftPath.
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == false && GameManager.isThridRightTurn == false) //two end point
				{
					// First left also set: secondLeftPath.
					dist = Vector3.Distance(secondLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isThridRightTurn == false) //one end point
				{
					// Second left also set, third right clear: thirdRightPath.
					dist = Vector3.Distance(thirdRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, thirdRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_thirdRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(thirdRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(thirdRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isThridRightTurn == true) //zero end point
				{
					// All five set: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Reach test for this route.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1R2R3L4R"))
		{
			// Route "1R2R3L4R" reads flags in the order isFirstRightTurn, isSecondRightTurn,
			// isFirstLeftTurn, isThridRightTurn. The train follows firstRightPath,
			// secondRightPath, firstLeftPath, thirdRightPath, then path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// All four clear: firstRightPath.
				if (GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false && GameManager.isFirstLeftTurn == false && GameManager.isThridRightTurn == false) //four end point
				{
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == false && GameManager.isFirstLeftTurn == false && GameManager.isThridRightTurn == false) //three end point
				{
					// First right set: secondRightPath.
					dist = Vector3.Distance(secondRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isFirstLeftTurn == false && GameManager.isThridRightTurn == false) //two end point
				{
					// Both right flags set: firstLeftPath.
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isThridRightTurn == false) //one end point
				{
					// First left also set: thirdRightPath.
					dist = Vector3.Distance(thirdRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, thirdRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_thirdRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(thirdRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(thirdRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isThridRightTurn == true) //zero end point
				{
					// All four set: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Reach test outside the bound check.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1L2R3R4R"))
		{
			// Route "1L2R3R4R" reads flags in the order isFirstLeftTurn, isFirstRightTurn,
			// isSecondRightTurn, isThridRightTurn, isFourthRightTurn. The train follows
			// firstLeftPath, firstRightPath, secondRightPath, thirdRightPath, then path. Path is
			// reached once the first four flags are true while isFourthRightTurn is still false.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// All five clear: firstLeftPath.
				if (GameManager.isFirstLeftTurn == false && GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false && GameManager.isFourthRightTurn == false) //five end point
				{
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false && GameManager.isFourthRightTurn == false) //four end point
				{
					// First left set: firstRightPath.
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false && GameManager.isFourthRightTurn == false) //three end point
				{
					// First right also set: secondRightPath.
					dist = Vector3.Distance(secondRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isThridRightTurn == false && GameManager.isFourthRightTurn == false) //two end point
				{
					// Second right also set: thirdRightPath.
					dist = Vector3.Distance(thirdRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, thirdRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_thirdRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(thirdRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(thirdRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isThridRightTurn == true && GameManager.isFourthRightTurn == false) //one end point
				{
					// Third right set while isFourthRightTurn is false: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Reach test for this route.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1R2L3L4L5R6R"))
		{
			// Route "1R2L3L4L5R6R" reads flags in the order isFirstRightTurn, isFirstLeftTurn,
			// isSecondLeftTurn, isThirdLeftTurn, isSecondRightTurn, isThridRightTurn. The train
			// follows firstRightPath, firstLeftPath, secondLeftPath, thirdLeftPath,
			// secondRightPath, thirdRightPath and finally path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				if (GameManager.isFirstRightTurn == false && GameManager.isFirstLeftTurn == false && GameManager.isSecondLeftTurn == false && 
					GameManager.isThirdLeftTurn == false && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false) //six end point
				{
					// All six flags clear: firstRightPath.
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == false && GameManager.isSecondLeftTurn == false && 
					GameManager.isThirdLeftTurn == false && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false) //five end point
				{
					// First right set: firstLeftPath.
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == false && 
					GameManager.isThirdLeftTurn == false && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false) //four end point
				{
					// First left also set: secondLeftPath.
					dist = Vector3.Distance(secondLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true && 
					GameManager.isThirdLeftTurn == false && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false) //three end point
				{
					// Second left also set: thirdLeftPath.
					dist = Vector3.Distance(thirdLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, thirdLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_thirdLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(thirdLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(thirdLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true && 
					GameManager.isThirdLeftTurn == true && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false) //two end point
				{
					// Third left also set: secondRightPath.
					dist = Vector3.Distance(secondRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true &&
					GameManager.isThirdLeftTurn == true && GameManager.isSecondRightTurn == true && GameManager.isThridRightTurn == false) //one end point
				{
					// Second right also set: thirdRightPath.
					dist = Vector3.Distance(thirdRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, thirdRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_thirdRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(thirdRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(thirdRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true &&
					GameManager.isThirdLeftTurn == true && GameManager.isSecondRightTurn == true && GameManager.isThridRightTurn == true) //zero end point
				{
					// All six set: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
				// Nested inside the bound check, so currentPoint stops at path.Length.
				if (dist <= reachDistance)
				{
					currentPoint++;
				}
			}
		}
		else if (totalTurns.Equals("1L2R3R4R5R"))
		{
			// Route "1L2R3R4R5R" reads flags in the order isFirstLeftTurn, isFirstRightTurn,
			// isSecondRightTurn, isThridRightTurn, isFourthRightTurn. The train follows
			// firstLeftPath, firstRightPath, secondRightPath, thirdRightPath, fourthRightPath and
			// finally path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// All five clear: firstLeftPath.
				if (GameManager.isFirstLeftTurn == false && GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false && GameManager.isFourthRightTurn == false) //five end point
				{
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false && GameManager.isFourthRightTurn == false) //four end point
				{
					// First left set: firstRightPath.
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == false && GameManager.isThridRightTurn == false && GameManager.isFourthRightTurn == false) //three end point
				{
					// First right also set: secondRightPath.
					dist = Vector3.Distance(secondRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isThridRightTurn == false && GameManager.isFourthRightTurn == false) //two end point
				{
					// Second right also set: thirdRightPath.
					dist = Vector3.Distance(thirdRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, thirdRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_thirdRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(thirdRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(thirdRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isThridRightTurn == true && GameManager.isFourthRightTurn == false) //one end point
				{
					// Third right also set, fourth clear: fourthRightPath.
					dist = Vector3.Distance(fourthRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, fourthRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_fourthRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(fourthRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(fourthRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true && GameManager.isThridRightTurn == true && GameManager.isFourthRightTurn == true) //zero end point
				{
					// All five set: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Reach test outside the bound check.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1L2R3L"))
		{
			// Route "1L2R3L" reads flags in the order isFirstLeftTurn, isFirstRightTurn,
			// isSecondLeftTurn. The train follows firstLeftPath, firstRightPath, secondLeftPath,
			// then path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// All three clear: firstLeftPath.
				if (GameManager.isFirstLeftTurn == false && GameManager.isFirstRightTurn == false && GameManager.isSecondLeftTurn == false) //three end point
				{
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == false && GameManager.isSecondLeftTurn == false) //two end point
				{
					// First left set: firstRightPath.
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondLeftTurn == false) //one end point
				{
					// First right also set: secondLeftPath.
					dist = Vector3.Distance(secondLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondLeftTurn == true) //zero end point
				{
					// All three set: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Reach test for this route.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1R2R"))
		{
			// Route "1R2R": no right flags follows firstRightPath, only the first follows
			// secondRightPath, and both follow path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// Both right flags clear is the starting state.
				if (GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false) //two end point
				{
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == false) //one end point
				{
					// First right set: secondRightPath.
					dist = Vector3.Distance(secondRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true) //zero end point
				{
					// Both set: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Reach test outside the bound check.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1L2L3R"))
		{
			// Route "1L2L3R" reads flags in the order isFirstLeftTurn, isSecondLeftTurn,
			// isFirstRightTurn. The train follows firstLeftPath, secondLeftPath, firstRightPath,
			// then path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// All three clear: firstLeftPath.
				if (GameManager.isFirstLeftTurn == false && GameManager.isSecondLeftTurn == false && GameManager.isFirstRightTurn == false) //three end point
				{
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == false && GameManager.isFirstRightTurn == false) //two end point
				{
					// First left set: secondLeftPath.
					dist = Vector3.Distance(secondLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isFirstRightTurn == false) //one end point
				{
					// Both left flags set, right clear: firstRightPath.
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isFirstRightTurn == true) //zero end point
				{
					// All three set: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Reach test for this route.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1L2L3R4R"))
		{
			// Route "1L2L3R4R" reads flags in the order isFirstLeftTurn, isSecondLeftTurn,
			// isFirstRightTurn, isSecondRightTurn. The train follows firstLeftPath,
			// secondLeftPath, firstRightPath, secondRightPath, then path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// All four clear: firstLeftPath.
				if (GameManager.isFirstLeftTurn == false && GameManager.isSecondLeftTurn == false && GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false) //four end point
				{
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == false && GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false) //three end point
				{
					// First left set: secondLeftPath.
					dist = Vector3.Distance(secondLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isFirstRightTurn == false && GameManager.isSecondRightTurn == false) //two end point
				{
					// Both left flags set: firstRightPath.
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == false) //one end point
				{
					// First right also set: secondRightPath.
					dist = Vector3.Distance(secondRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, secondRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_secondRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(secondRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(secondRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isSecondLeftTurn == true && GameManager.isFirstRightTurn == true && GameManager.isSecondRightTurn == true) //zero end point
				{
					// All four set: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Reach test outside the bound check.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
		else if (totalTurns.Equals("1L2R_TURN"))
		{
			// Route "1L2R_TURN" is matched exactly, with TURN in upper case. No flags follows
			// firstLeftPath, isFirstLeftTurn alone follows firstRightPath, and both flags follow
			// path.
			float dist = 0;
			if (currentPoint < path.Length)
			{
				// Both flags clear: firstLeftPath.
				if (GameManager.isFirstLeftTurn == false && GameManager.isFirstRightTurn == false) //two end point
				{
					dist = Vector3.Distance(firstLeftPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstLeftPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstLeftPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstLeftPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstLeftPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == false) //one end point
				{
					// Left set, right clear: firstRightPath.
					dist = Vector3.Distance(firstRightPath[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, firstRightPath[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_firstRightPath();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(firstRightPath[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(firstRightPath[currentPoint].transform);
					}
				}
				else if (GameManager.isFirstLeftTurn == true && GameManager.isFirstRightTurn == true) //zero end point
				{
					// Both set: path.
					dist = Vector3.Distance(path[currentPoint].position, gameObject.transform.position);
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, path[currentPoint].position, Time.deltaTime * (GameManager.speed * 0.5f));
					if (Look_Obj != null)
					{
						M_path();
					}
					else
					{
						Quaternion rotation = Quaternion.LookRotation(path[currentPoint].position - gameObject.transform.position);
						gameObject.transform.LookAt(path[currentPoint].transform);
					}
				}
			}
			// Last route block. When totalTurns matches none of the names above, Update ends
			// without moving the train or changing currentPoint.
			if (dist <= reachDistance)
			{
				currentPoint++;
			}
		}
	}

	/// <summary>
	/// Smooth steering toward path[currentPoint]. It parks Look_Obj on the train, aims it at the
	/// waypoint, then blends the train's rotation part of the way toward that aim. Update calls it
	/// only when Look_Obj is set and after the bound check on path.Length.
	/// </summary>
	void M_path()
	{
		// Look_Obj is moved onto the train before LookAt, so its aim is measured from the train's
		// position and not from wherever the helper stood last frame.
		Look_Obj.position = gameObject.transform.position;

		// LookAt gives the helper the full target rotation. The train itself is not turned here,
		// only blended toward the helper below.
		Look_Obj.LookAt(path[currentPoint].transform);

		// No turning while stopped, so a stationary train keeps its heading. With speed above 0,
		// the blend factor is deltaTime * TurnSpeed, for example 0.06 at 0.02 s.
		if (GameManager.speed > 0)
		{
			// Quaternion.Lerp clamps its factor to 1, so a frame longer than one third of a second
			// snaps the train fully onto the aim.
			transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}
	}
	/// <summary>
	/// Same steering as M_path, aimed at firstRightPath[currentPoint]. Update calls it only from
	/// branches that move along firstRightPath.
	/// </summary>
	void M_firstRightPath()
	{
		Look_Obj.position = gameObject.transform.position;

		// Uses the shared index, so firstRightPath must have an entry at currentPoint whenever
		// this runs.
		Look_Obj.LookAt(firstRightPath[currentPoint].transform);

		if (GameManager.speed > 0)
		{
			transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}
	}
	/// <summary>
	/// Same steering as M_path, aimed at firstLeftPath[currentPoint]. It is called only from
	/// branches that move along firstLeftPath.
	/// </summary>
	void M_firstLeftPath()
	{
		Look_Obj.position = gameObject.transform.position;

		Look_Obj.LookAt(firstLeftPath[currentPoint].transform);

		// Stopped trains keep their rotation here as well.
		if (GameManager.speed > 0)
		{
			transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}
	}
	/// <summary>
	/// Same steering as M_path, aimed at secondRightPath[currentPoint].
	/// </summary>
	void M_secondRightPath()
	{
		Look_Obj.position = gameObject.transform.position;

		Look_Obj.LookAt(secondRightPath[currentPoint].transform);

		// Blends only while speed is positive.
		if (GameManager.speed > 0)
		{
			transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}
	}
	/// <summary>
	/// Same steering as M_path, aimed at secondLeftPath[currentPoint].
	/// </summary>
	void M_secondLeftPath()
	{
		Look_Obj.position = gameObject.transform.position;

		Look_Obj.LookAt(secondLeftPath[currentPoint].transform);

		// Blends only while speed is positive.
		if (GameManager.speed > 0)
		{
			transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}
	}
	/// <summary>
	/// Same steering as M_path, aimed at thirdLeftPath[currentPoint].
	/// </summary>
	void M_thirdLeftPath()
	{
		Look_Obj.position = gameObject.transform.position;

		Look_Obj.LookAt(thirdLeftPath[currentPoint].transform);

		// Blends only while speed is positive.
		if (GameManager.speed > 0)
		{
			transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}
	}
	/// <summary>
	/// Same steering as M_path, aimed at thirdRightPath[currentPoint].
	/// </summary>
	void M_thirdRightPath()
	{
		Look_Obj.position = gameObject.transform.position;

		Look_Obj.LookAt(thirdRightPath[currentPoint].transform);

		// Blends only while speed is positive.
		if (GameManager.speed > 0)
		{
			transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}
	}
	/// <summary>
	/// Same steering as M_path, aimed at fourthRightPath[currentPoint]. It is reached only from the
	/// two routes that use fourthRightPath.
	/// </summary>
	void M_fourthRightPath()
	{
		Look_Obj.position = gameObject.transform.position;

		Look_Obj.LookAt(fourthRightPath[currentPoint].transform);

		// Blends only while speed is positive.
		if (GameManager.speed > 0)
		{
			transform.rotation = Quaternion.Lerp(transform.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
		}
	}
	/// <summary>
	/// Unity calls OnDrawGizmos when drawing gizmos in the Scene view. iTween.DrawPath sketches
	/// each waypoint array as a line through its points. All eight arrays share one colour, so the
	/// branches are not told apart by colour. This method does not affect movement.
	/// </summary>
	void OnDrawGizmos()
	{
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
