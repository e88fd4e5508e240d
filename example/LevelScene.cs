// "level0" .. "level11": one builder. The stops and signals of each level are the scene's data
// (HomeScene.RouteStations, RouteSignals). The track runs along +z: layout "1L2R" has a left
// junction, then a right one, on the first leg (a junction not taken runs off to a "GameOver"
// trigger); a "TrainEndPoint" station ends each leg; each signal of the route guards a crossing
// that an AI train runs over.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a level's whole scene in code. Build lays out the shared path points, the player's train
/// with eight coaches, the stations, the per-leg speed triggers, the fixed first-leg events and one
/// AI crossing per signal. It then passes the objects it made to BuildHud, which adds cameras,
/// panels and buttons, and ends with BuildShowPieces for scenery. Triggers are boxes under the
/// static track and are told apart mainly by their names. Build sets track before any helper runs,
/// because Trigger, Zone and Points all parent what they create under it.
/// </summary>
public static class LevelScene
{
    /// <summary>
    /// Distance in z between neighbouring path points.
    /// </summary>
    public const float Step = 20f;
    public const int PointsPerLeg = 60;
    /// <summary>
    /// 1200 units: station k's marker sits at z = k * Leg, which is path index k * PointsPerLeg.
    /// </summary>
    public const float Leg = Step * PointsPerLeg;
    /// <summary>
    /// Path indices where the right and left branches leave the main path, at z 300 and z 600.
    /// </summary>
    public const int Junction1 = 15, Junction2 = 30;
    /// <summary>
    /// Offset from a leg's start to its AI crossing, so signal j's crossing is at (j + 1) * 1200 +
    /// 600.
    /// </summary>
    public const float Crossing = 600f;
    /// <summary>
    /// How far before each station marker the resumed train's stop point is placed.
    /// </summary>
    public const float StopShort = 5f;

    /// <summary>
    /// Parent of every path point and trigger; Build assigns it before any helper below uses it.
    /// </summary>
    static Transform track;

    /// <summary>
    /// Sets a public instance field by name through reflection, for components whose type is only
    /// known at run time; if the type lacks that field, GetField gives null and the value is
    /// dropped without an error.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public)?.SetValue(target, value);
    }

    /// <summary>A trigger across the main line at z, named as the scripts expect.</summary>
    static GameObject Trigger(string name, float z, bool detecting = true, float x = 0f)
    {
        GameObject go = Kit.Obj(name, track, new Vector3(x, 0, z));
        Kit.Box(go, new Vector3(20, 10, 4), true);
        // Only detecting triggers get TrainDetectingScript; Zone and the tutorial hosts pass
        // false, so they carry just their own script.
        if (detecting) go.AddComponent<TrainDetectingScript>();
        return go;
    }

    static void Zone(string name, float z, Action onEnter)
    {
        // onEnter fires through Train_Enter_Event, which reacts only to an object named "Train".
        Trigger(name, z, false).AddComponent<Train_Enter_Event>().On_Train_Enter.AddListener(onEnter);
    }

    /// <summary>A first-run tutorial on a trigger, with its panel and the button that continues.</summary>
    static void Tutorial(GameObject trigger, Transform canvas)
    {
        FirstTime_Tutorial t = trigger.AddComponent<FirstTime_Tutorial>();
        // Each tutorial gets its own panel and OK_ button, both named after its trigger; the
        // button calls Game_Start_Continue and also hides the panel.
        t.Tutorial_Obj = Kit.Obj("Tutorial_" + trigger.name, canvas, false);
        Kit.Btn("OK_" + trigger.name, t.Tutorial_Obj.transform, t.Game_Start_Continue, () => t.Tutorial_Obj.SetActive(false));
    }

    static Transform[] Points(string prefix, int count, Func<int, Transform> shared, Func<int, Vector3> at)
    {
        // Builds count points, reusing shared(i) where it is non-null and creating prefix + i at
        // at(i) otherwise; the branches pass the main path's transforms up to their junction
        // index, so they share those points and diverge only after it.
        return Enumerable.Range(0, count).Select(i => shared(i) ?? Kit.Obj(prefix + i, track, at(i)).transform).ToArray();
    }

    public static void Build(int level)
    {
        Kit.NewScene();
        Transform canvas = Kit.Obj("Canvas").transform;
        GeneralFunctions gf = Kit.Obj("GeneralFunctions").AddComponent<GeneralFunctions>();
        // Both counts are read from per-level tables, so level must be a valid index into them.
        int stations = HomeScene.RouteStations[level], signals = HomeScene.RouteSignals[level];
        GamePlayManager gpm = Kit.Obj("GamePlayManager").AddComponent<GamePlayManager>();
        // Must be set before the first Trigger or Points call, since both parent under it.
        track = Kit.Obj("Track").transform;

        // The track: the main path, and the two branches that leave it at the junctions.
        int count = (stations - 1) * PointsPerLeg + 11;
        // The main path runs 10 points (200 units) past the last station: with 3 stations, count =
        // 2 * 60 + 11 = 131, z runs 0 to 2600, and the last station is at 2400.
        Transform[] path = Points("Path_", count, i => null, i => new Vector3(0, 0, i * Step));
        // Right branch: each point after 15 moves 25 in x and 20 in z, so z stays 20 * i as on the
        // main path; point 18 is at (75, 0, 360).
        Transform[] firstRight = Points("FirstRightPath_", count, i => i <= Junction1 ? path[i] : null,
            i => new Vector3(25 * (i - Junction1), 0, Junction1 * Step + Step * (i - Junction1)));
        // The left branch mirrors it from point 30, so point 33 is at (-75, 0, 660).
        Transform[] firstLeft = Points("FirstLeftPath_", count, i => i <= Junction2 ? path[i] : null,
            i => new Vector3(-25 * (i - Junction2), 0, Junction2 * Step + Step * (i - Junction2)));
        // Each GameOver trigger sits three points down its branch; indices 18 and 33 need count
        // above 33, which holds from 2 stations on (71 points).
        Trigger("GameOver", firstRight[Junction1 + 3].position.z, true, firstRight[Junction1 + 3].position.x);
        Trigger("GameOver", firstLeft[Junction2 + 3].position.z, true, firstLeft[Junction2 + 3].position.x);

        // The player's train and its coaches.
        GameObject train = Kit.Obj("Train", null, Vector3.zero);
        Kit.Box(train, new Vector3(3, 3, 8), false);
        // Engine_New sits 4 units ahead of the train's centre.
        Kit.Box(Kit.Obj("Engine_New", train.transform, new Vector3(0, 0, 4)), new Vector3(3, 3, 2), false);
        GameObject cylinder = Kit.Obj("Cylinder", train.transform, new Vector3(0, 1, 0));
        TrainScript ts = train.AddComponent<TrainScript>();
        ts.trainSound = train.AddComponent<AudioSource>();
        ts.Look_Obj = Kit.Obj("TrainLook").transform;
        // Eight slots under the train, 12 units apart behind it (z -12 to -96), handed with the
        // coaches to Train_Coach_CHECK below.
        GameObject[] coachPos = Enumerable.Range(0, 8).Select(k => Kit.Obj("Coach_POS_" + k, train.transform, new Vector3(0, 0, -12 * (k + 1)))).ToArray();
        GameObject[] coaches = new GameObject[8];
        // Coach k gets kind k % 3, so the eight coaches cycle TrainCoach1, 2, 3, 1, 2, 3, 1, 2.
        Type[] coachKinds = { typeof(TrainCoach1), typeof(TrainCoach2), typeof(TrainCoach3) };
        // The engine comes first, then the coaches. Select is lazy, so each coach is created and
        // set up only as the loop reaches it, and then receives the four route fields.
        foreach (Component mover in new Component[] { ts }.Concat(Enumerable.Range(0, 8).Select(k =>
        {
            // Coaches start unparented and inactive, at the same positions as their slots.
            coaches[k] = Kit.Obj("TrainCoach_" + (k + 1), null, new Vector3(0, 0, -12 * (k + 1)));
            coaches[k].SetActive(false);
            // The coach type is only chosen at run time, so the generic AddComponent is built and
            // invoked through reflection.
            Component c = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(coachKinds[k % 3]).Invoke(coaches[k], null);
            Set(c, "trainSound", coaches[k].AddComponent<AudioSource>());
            Set(c, "Look_Obj", Kit.Obj("CoachLook_" + (k + 1)).transform);
            // Every coach follows the train object itself, not the coach in front of it.
            Set(c, "Follow_Obj", train.transform);
            return c;
        })))
        {
            // Every mover gets the same turn layout and the same three point arrays, so the engine
            // and all coaches share one route.
            Set(mover, "totalTurns", "1L2R");
            Set(mover, "path", path);
            Set(mover, "firstRightPath", firstRight);
            Set(mover, "firstLeftPath", firstLeft);
        }
        Train_Coach_CHECK coachCheck = Kit.Obj("Train_Coach_CHECK").AddComponent<Train_Coach_CHECK>();
        // Both arrays are indexed alike: coach k goes with slot k.
        coachCheck.Coach_Obj = coaches;
        coachCheck.Coach_POS_Obj = coachPos;

        // Stations: the start, then a "TrainEndPoint" at the end of each leg.
        GameObject[] stationPoints = new GameObject[stations];
        // Index 0 is the start at the origin; it gets no trigger box or station script.
        stationPoints[0] = Kit.Obj("Station_Start", track, Vector3.zero);
        for (int k = 1; k < stations; k++)
        {
            // Every later station has the same name, TrainEndPoint, and sits at the end of leg k,
            // at z = k * 1200.
            GameObject st = stationPoints[k] = Kit.Obj("TrainEndPoint", track, new Vector3(0, 0, k * Leg));
            // 300 deep in z, compared with 4 for the line triggers.
            Kit.Box(st, new Vector3(20, 10, 300), true);
            st.AddComponent<TrainDetectingScript>();
            st.AddComponent<Train_NextStation>().StopHERE_OBJ = Kit.Obj("StopHere_" + k, st.transform);
        }
        // The resumed train's stop spots: inside each station's trigger, a few units short of its marker.
        LastSave_Station save = Kit.Obj("LastSave_Station").AddComponent<LastSave_Station>();
        // Index 0 keeps the start object itself; station k's point is at k * 1200 - 5, for example
        // 2395 for station 2.
        save.Station_POINT = stationPoints.Select((s, k) => k == 0 ? s : Kit.Obj("StopPoint_" + k, track, new Vector3(0, 0, k * Leg - StopShort))).ToArray();
        save.Train_OBJ = train;
        // Path index of each stop, k * 60: station 2 is point 120, whose z of 2400 matches its
        // marker.
        save.MAPPATH_Index = Enumerable.Range(0, stations).Select(k => k * PointsPerLeg).ToArray();
        Station_Distance_Count distance = Kit.Obj("Station_Distance_Count").AddComponent<Station_Distance_Count>();
        // Only the TrainEndPoint stations, so this array is one shorter than stationPoints.
        distance.Station = stationPoints.Skip(1).Select(s => s.transform).ToArray();
        distance.Train = train.transform;
        distance.Distance_TXT = Kit.Label("Distance_TXT", canvas);
        // The route length is split evenly over the legs; the cast makes this float division, so
        // 25 km over 2 legs gives 12.5 each, not 12.
        distance.STATION_KM = Enumerable.Repeat((float)HomeScene.RouteKm[level] / (stations - 1), stations - 1).ToArray();
        STARTING_SpeedLimit_MIN_MAX limits = Kit.Obj("STARTING_SpeedLimit_MIN_MAX").AddComponent<STARTING_SpeedLimit_MIN_MAX>();
        // Two stages, paired by index across the three arrays.
        limits.Speed_Change_Timing = new[] { 0, 5 };
        limits.Speed_MIN_VAL = new[] { 0, 0 };
        limits.Speed_MAX_VAL = new[] { 120, 150 };

        // Each leg: speed limits, then the station's approach.
        for (int g = 0; g < stations - 1; g++)
        {
            // Leg g starts at z0 = g * 1200 and the triggers below are offsets into it; for g = 1,
            // the 100 trigger is at 1200 + 900 = 2100.
            float z0 = g * Leg;
            Trigger("180", z0 + 40); Trigger("150", z0 + 80); Trigger("120", z0 + 120);
            // Non-detecting, with Min_SpeedLimit: the minimum goes to 20 after the early speed
            // triggers and back to 0 at 950, before the approach.
            Trigger("MinLimit20", z0 + 160, false).AddComponent<Min_SpeedLimit>().Min_Speed_Limit = 20;
            Trigger("STATION_SOUND_OFF", z0 + 200);
            // The approach runs 100 at 900, then 80, 50 and 20 at 980, 1020 and 1040, the last one
            // 160 short of the station marker.
            Trigger("100", z0 + Leg - 300);
            Trigger("MinLimit0", z0 + Leg - 250, false).AddComponent<Min_SpeedLimit>().Min_Speed_Limit = 0;
            Trigger("80", z0 + Leg - 220); Trigger("STATION_SOUND_ON", z0 + Leg - 200);
            Trigger("50", z0 + Leg - 180); Trigger("20", z0 + Leg - 160);
        }
        // A single trigger, 400 before the last station: at z 2000 with 3 stations.
        Trigger("Complet", (stations - 1) * Leg - 400);

        // The first leg: junctions, hints, bonuses, tunnel, rain.
        Tutorial(Trigger("DragScreen_Tutorial", 30, false), canvas);
        Tutorial(Trigger("LeftTurnAhead", 150, false), canvas);
        // The tutorial trigger and this zone share z 150 but are separate objects, each with its
        // own script.
        Zone("Turn_Left_Ahead", 150, gpm.Turn_Left_Ahead);
        Trigger("FirstLeft", 200); Trigger("LeftHandOn", 200);
        // A second FirstLeft at 280, this one with STOP_TURN; the left-hand triggers at 200 and
        // 290 bracket the pair.
        Trigger("FirstLeft", 280).AddComponent<STOP_TURN>(); Trigger("LeftHandOff", 290);
        Trigger("BoatStart", 340); Trigger("PlaneStart", 350);
        Tutorial(Trigger("Horn_Bonus_Tutorial", 370, false), canvas);
        GameObject horn = Trigger("ACCU_BONUS_START", 380);
        // The bonus-start trigger also drives both crossing gate animations; the stop trigger is
        // 80 further on.
        Crossing_animation crossing = horn.AddComponent<Crossing_animation>();
        crossing.Crossing_Ani_Obj = Kit.Add<Animation>("Crossing_Gate_1", track);
        crossing.Crossing_Ani_Obj2 = Kit.Add<Animation>("Crossing_Gate_2", track);
        Trigger("ACCU_BONUS_STOP", 460);
        Zone("Turn_Right_Ahead", 450, gpm.Turn_Right_Ahead);
        // FirstRight both detects the train and hosts a tutorial.
        Tutorial(Trigger("FirstRight", 500), canvas); Trigger("RightHandOn", 505);
        Trigger("AutoTurn_Right", 580, false).AddComponent<AUTO_Turn>().Right_TURN = true;
        Trigger("RightHandOff", 590);
        string[] otherTurns = { "SecondRight", "ThirdRight", "FourthRight", "SecondLeft", "ThirdLeft" };
        // Each name is placed twice, 30 apart: i = 2 (FourthRight) gives triggers at 620 and 650.
        for (int i = 0; i < otherTurns.Length; i++) { Trigger(otherTurns[i], 610 + 5 * i); Trigger(otherTurns[i], 640 + 5 * i); }
        Zone("TunnelEnter", 690, gf.Camera_Tunnel_Enter);
        Zone("TunnelExit", 730, gf.Camera_Tunnel_Exit);
        GameObject extraCam = Kit.Obj("ExtraCamera", track, false);
        extraCam.AddComponent<Camera>();
        // One extra camera shared by both triggers: the start trigger sets START and the stop
        // trigger sets STOP, both on that camera.
        ExtraCamera_View viewStart = Trigger("ExtraCamera_Start", 750, false).AddComponent<ExtraCamera_View>();
        viewStart.START = true; viewStart.Camera_Obj = extraCam;
        ExtraCamera_View viewStop = Trigger("ExtraCamera_Stop", 790, false).AddComponent<ExtraCamera_View>();
        viewStop.STOP = true; viewStop.Camera_Obj = extraCam;
        Tutorial(Trigger("Rain_Bonus_Tutorial", 810, false), canvas);
        GameObject rain = Kit.Obj("Rain", track, false);
        rain.AddComponent<ParticleSystem>();
        // Same pattern as the camera: one rain object, with a start flag on one trigger and a stop
        // flag on the other.
        Rain_StartStop rainOn = Trigger("WIPER_BONUS_START", 820).AddComponent<Rain_StartStop>();
        rainOn.Rain_START = true; rainOn.Rain_Particle_Obj = rain;
        Rain_StartStop rainOff = Trigger("WIPER_BONUS_STOP", 880).AddComponent<Rain_StartStop>();
        rainOff.Rain_STOP = true; rainOff.Rain_Particle_Obj = rain;
        Tutorial(Trigger("Break_Tutorial", 1010, false), canvas);

        // A signal a leg from the second leg on: an AI train crosses the line, and passing its
        // "SignalOn" turns the signal green.
        GameObject[] aiTrains = new GameObject[signals];
        // Signal j sits in leg j + 1: for j = 0, z0 = 1200 and the crossing zc = 1800.
        for (int j = 0; j < signals; j++)
        {
            float z0 = (j + 1) * Leg, zc = z0 + Crossing;
            // Three objects share z0 + 250 (1450 for j = 0): a tutorial, a notification with its
            // own panel, and the Signal_Ahead zone.
            Tutorial(Trigger("Signal_Notify", z0 + 250, false), canvas);
            Trigger("Signal_Notification_" + j, z0 + 250, false).AddComponent<Signal_Notification>().Notify_Obj = Kit.Obj("Signal_Notify_Obj_" + j, canvas, false);
            Zone("Signal_Ahead_" + j, z0 + 250, gpm.Signal_Ahead);
            // For j = 0, AITrainStart is at 1500 and AITrainStop at 1920, on either side of the
            // crossing.
            Tutorial(Trigger("AITrainStart", z0 + 300), canvas);
            Trigger("AITrainStop", z0 + 720);
            // The post stands 5 to the right of the line and 30 before the crossing; its light
            // objects are its children.
            GameObject post = Kit.Obj("SignalPost_" + j, track, new Vector3(5, 0, zc - 30));
            GameObject red = Kit.Obj("RedLight_" + j, post.transform);
            red.AddComponent<Halo>();
            red.AddComponent<RedLight>();
            GameObject green = Kit.Obj("GreenLight_" + j, post.transform, false);
            post.AddComponent<SignalControlScript>().signalObject = Kit.Obj("SignalBlink_" + j, post.transform);
            // 30 past the crossing (1830 for j = 0), holding the green light.
            Trigger("Signal_Missing_" + j, zc + 30, false).AddComponent<Signal_Missing>().Green_Light = green;

            // Five points across the line at z = zc, x from -300 to 300 in steps of 150, so point
            // 2 lies on the main line at x 0.
            Transform[] aiPath = Enumerable.Range(0, 5).Select(i => Kit.Obj("AIPath_" + j + "_" + i, track, new Vector3(-300 + 150 * i, 0, zc)).transform).ToArray();
            // The AI engine starts on the first point; its detecting collider is on the child
            // body.
            GameObject ai = aiTrains[j] = Kit.Obj("AITrain", null, new Vector3(-300, 0, zc));
            Kit.Box(ai, new Vector3(12, 4, 4), false);
            GameObject body = Kit.Obj("Train_body", ai.transform);
            Kit.Box(body, new Vector3(12, 4, 4), true);
            body.AddComponent<TrainDetectingScript>();
            AITrainScript aiScript = ai.AddComponent<AITrainScript>();
            aiScript.path = aiPath;
            aiScript.redLight = red;
            aiScript.greenLight = green;
            aiScript.Look_Obj = Kit.Obj("AILook_" + j).transform;
            aiScript.Signal_Obj = Kit.Obj("AISignal_" + j, post.transform);
            Kit.Renderer(aiScript.Signal_Obj, 1);
            aiScript.Sig_NEW_Matirial = Kit.Materials("signal_light_", 3);
            // Two coaches trail 14 and 28 units behind along -x and follow the same points.
            aiScript.Coach = Enumerable.Range(1, 2).Select(k =>
            {
                GameObject coach = Kit.Obj("Coach", null, new Vector3(-300 - 14 * k, 0, zc));
                Kit.Box(coach, new Vector3(12, 4, 4), true);
                coach.AddComponent<TrainDetectingScript>();
                coach.AddComponent<AI_Coach>().path = aiPath;
                return coach;
            }).ToArray();
            // SignalOn sits at x 60, just past the main line, resized to 4 in x and 20 in z so it
            // spans the AI lane; the AI train reaches it only after crossing x 0.
            Trigger("SignalOn", zc, true, 60).GetComponent<Collider>().size = new Vector3(4, 10, 20);
        }

        // The boat and the plane, started by their triggers.
        GameObject boat = Kit.Obj("Boat", null, new Vector3(500, 0, 300));
        GameObject plane = Kit.Obj("Plane", null, new Vector3(500, 50, 300));
        foreach (GameObject mover in new[] { boat, plane })
        {
            AITrainScript s = mover.AddComponent<AITrainScript>();
            // Each gets a two-point path 400 and 800 ahead in z (z 700 and 1100) and an empty
            // coach array rather than null.
            s.path = new[] { Kit.Obj(mover.name + "_Path_0", track, mover.transform.position + new Vector3(0, 0, 400)).transform,
                Kit.Obj(mover.name + "_Path_1", track, mover.transform.position + new Vector3(0, 0, 800)).transform };
            s.Coach = new GameObject[0];
        }

        // stations sets how many station cameras BuildHud makes.
        BuildHud(canvas, gf, gpm, train, cylinder, aiTrains, boat, plane, stations);
        BuildShowPieces(canvas);
    }

    static void BuildHud(Transform canvas, GeneralFunctions gf, GamePlayManager gpm, GameObject train, GameObject cylinder,
        GameObject[] aiTrains, GameObject boat, GameObject plane, int stations)
    {
        GameObject cameras = Kit.Obj("All_Camera_Obj");
        // Three train cameras and stations + 1 station cameras, all disabled at first.
        Camera[] trainCameras = Kit.Many<Camera>("TrainCamera_", 3, cameras.transform);
        Kit.Obj("TouchLook", cameras.transform).AddComponent<TouchScreen_Control>();
        GameObject stationCams = Kit.Obj("Station_Cameras");
        Camera[] stationCameras = Kit.Many<Camera>("StationCamera_", stations + 1, stationCams.transform);
        foreach (Camera c in trainCameras.Concat(stationCameras)) c.enabled = false;

        GameObject pause = Kit.Obj("Pause_Panel", canvas, false);
        GameObject exit = Kit.Obj("Exit_Panel", canvas, false);
        GameObject over = Kit.Obj("GameOver_Panel", canvas, false);
        GameObject complete = Kit.Obj("Complete_Panel", canvas, false);
        GameObject rate = Kit.Obj("RateDialog", canvas, false);
        // The two placeholder panels fill indices 0 and 1, so over, complete, pause and exit sit
        // at 2 to 5.
        gf.popupBG = new[] { Kit.Obj("Unused_Panel0", canvas, false), Kit.Obj("Unused_Panel1", canvas, false), over, complete, pause, exit };
        gf.variousTrainCamera = trainCameras;
        // All three fields share one empty array.
        gf.lockLevel = gf.unlockLevel = gf.starLevel = new GameObject[0];
        Kit.Dress(gf, canvas, rate, exit);
        gf.soundButton = Kit.Btn("SoundBtn", pause.transform, gf.soundOnOff).gameObject;
        gf.musicButton = Kit.Btn("MusicBtn", pause.transform, gf.musicOnOff).gameObject;
        gf.lightImg = Kit.Btn("lightBtn", canvas, () => gf.buttonClicked("lightBtn")).GetComponent<Image>();
        Kit.Fill(gf, canvas);

        // GamePlayManager gets the station cameras; GeneralFunctions got the train cameras above.
        gpm.cameraObject = stationCameras;
        gpm.signalSprite = Kit.Sprites("signal_", 3);
        gpm.totalAITrain = aiTrains;
        gpm.All_Camera_Obj = cameras;
        gpm.trainObject = train;
        gpm.cylenderObject = cylinder;
        gpm.boatObject = boat;
        gpm.FlyingPlaneObj = plane;
        gpm.blastObject = Kit.Obj("Blast");
        gpm.blastObject.AddComponent<ParticleSystem>();
        gpm.blastObject.AddComponent<destroy_delay>();
        Engine.MakePrefab(gpm.blastObject);
        Slider slider = gpm.speedUpSlider = Kit.Add<Slider>("speedSlider", canvas);
        slider.maxValue = 220;
        // The new value v is not passed on; each change calls trainSpeedslider with no argument.
        slider.onValueChanged.AddListener(v => gpm.trainSpeedslider());
        gpm.speedLabel = Kit.Label("SpeedLbl", canvas, "0");
        gpm.timerLbl = Kit.Label("TimerLbl", canvas);
        gpm.totalTimeLbl = Kit.Label("TotalTimeLbl", canvas);
        gpm.accuracyLbl = Kit.Label("AccuracyLbl", canvas);
        gpm.messageDisplayObject = Kit.Obj("MessageDisplay", canvas, false);
        Kit.Label("ObservationLbl", gpm.messageDisplayObject.transform).gameObject.AddComponent<TextLabelUpdateScript>();
        gpm.signalImg = Kit.Add<Image>("SignalImg", canvas);
        gpm.StartTutorial_Obj = Kit.Obj("StartTutorial_Obj", canvas, false);
        Kit.Btn("TutorialEnd_To_Start_LEVEL", gpm.StartTutorial_Obj.transform, gpm.TutorialEnd_To_Start_LEVEL, () => gpm.StartTutorial_Obj.SetActive(false));
        Kit.Fill(gpm, canvas);

        foreach (string label in new[] { "SpeedLimitTxt", "NEXT_SpeedLimitTxt", "Level_No_Show", "Exc_Percent_TXT", "fromStationName", "toStationName" })
            Kit.Label(label, canvas).gameObject.AddComponent<TextLabelUpdateScript>();
        Live_Accuracy_CHECK live = Kit.Obj("Live_Accuracy_CHECK", canvas).AddComponent<Live_Accuracy_CHECK>();
        live.Accuracy_TXT = Kit.Label("Live_Accuracy_TXT", canvas);
        live.Accu_FillBar = Kit.Add<Image>("Accu_FillBar", canvas);
        Train_Location location = Kit.Obj("Train_Location", canvas).AddComponent<Train_Location>();
        location.Track_Slider = Kit.Add<RectTransform>("Track_Slider", canvas);
        location.Move_Value = 500;

        // The driving buttons.
        Kit.Btn("pauseBtn", canvas, () => gf.buttonClicked("pauseBtn"));
        Kit.Btn("CameraBtn", canvas, () => gf.buttonClicked("cameraBtn"));
        Kit.Btn("exitBtn", canvas, () => gf.buttonClicked("exitBtn"));
        Kit.Btn("LBtn", canvas, () => gf.buttonClicked("LBtn"));
        Kit.Btn("RBtn", canvas, () => gf.buttonClicked("RBtn"));
        Button hornBtn = Kit.Btn("HornBtn", canvas);
        // Scalling is added disabled.
        hornBtn.gameObject.AddComponent<Scalling>().enabled = false;
        AccuracyPlus_HornBT horn = hornBtn.gameObject.AddComponent<AccuracyPlus_HornBT>();
        horn.Accuracy_Inc_Anim = Kit.Add<Animation>("Horn_Bonus_TXT", canvas);
        horn.Accuracy_Inc_Anim.gameObject.AddComponent<Text>();
        // UnityEvent listeners run in the order they were added: buttonClicked first, then the
        // horn bonus.
        hornBtn.onClick.AddListener(() => gf.buttonClicked("hornBtn"));
        hornBtn.onClick.AddListener(horn.HornPress_Acuuracy);
        Button wiperBtn = Kit.Btn("WiperBtn", canvas);
        wiperBtn.gameObject.AddComponent<Scalling>().enabled = false;
        Wiper_On_Off wiper = wiperBtn.gameObject.AddComponent<Wiper_On_Off>();
        wiper.Wiper1 = Kit.Add<Animation>("Wiper1", canvas);
        wiper.Wiper2 = Kit.Add<Animation>("Wiper2", canvas);
        wiper.wiper_Img = Kit.Sprites("wiper_", 2);
        wiper.Bonus_Inc_Anim = Kit.Add<Animation>("Wiper_Bonus_TXT", canvas);
        wiper.Bonus_Inc_Anim.gameObject.AddComponent<Text>();
        wiperBtn.onClick.AddListener(wiper.BT_wiper);
        LeftRight_BTN gear = Kit.Obj("LeftRight_BTN", canvas).AddComponent<LeftRight_BTN>();
        gear.GEAR_RAW = gear.gameObject.AddComponent<RawImage>();
        gear.Gear_Img = Kit.Textures("gear_", 3);
        Kit.Btn("BT_Left_Turn", canvas, gear.BT_Left_Turn);
        Kit.Btn("BT_Right_Turn", canvas, gear.BT_Right_Turn);
        // The brake acts on press and release rather than on click: down sends BreakClicked and up
        // sends BreakRelease.
        PointerEvents brake = Kit.Btn("BrakeBtn", canvas).gameObject.AddComponent<PointerEvents>();
        brake.down = () => gf.buttonClicked("BreakClicked");
        brake.up = () => gf.buttonClicked("BreakRelease");

        // The panels.
        Kit.Btn("resumeBtn", pause.transform, () => gf.buttonClicked("resumeBtn"));
        Kit.Btn("homeBtn", pause.transform, () => gf.buttonClicked("homeBtn"));
        // Both panels get labels with the same four names, each with its own
        // Calculated_TEXT_Lable.
        foreach (GameObject panel in new[] { over, complete })
            foreach (string label in new[] { "Lvl_Acc_Earn_Coin", "Lvl_Horn_Earn_Coin", "Lvl_Wiper_Earn_Coin", "Lvl_Total_Earning" })
                Kit.Label(label, panel.transform).gameObject.AddComponent<Calculated_TEXT_Lable>();
        foreach (string label in new[] { "Fail_Reason_TXT", "NEED_Upgrade" })
            Kit.Label(label, over.transform).gameObject.AddComponent<TextLabelUpdateScript>();
        Kit.Btn("retryBtn", over.transform, () => gf.buttonClicked("retryBtn"));
        Kit.Btn("homeBtn", over.transform, () => gf.buttonClicked("homeBtn"));
        foreach (string label in new[] { "Accuracy_TXT", "Total_Dist_TXT", "FUEL_PRICE_TXT", "M_Coach_Number_TXT", "M_Passenger_TXT", "M_Ticketrate_TXT", "M_EarnProfit_TXT" })
            Kit.Label(label, complete.transform).gameObject.AddComponent<Calculated_TEXT_Lable>();
        Kit.Label("TotalCoin_TXT", complete.transform).gameObject.AddComponent<TextLabelUpdateScript>();
        Complete_Dialog dialog = complete.AddComponent<Complete_Dialog>();
        dialog.Fill_Star_Obj = Kit.Objs("Fill_Star_", 3, complete.transform);
        // Both BT_Double_XP and BT_Double_XP_Completed are given to this button.
        dialog.BT_DoubleXP = Kit.Btn("BT_Double_XP", complete.transform, dialog.BT_Double_XP, dialog.BT_Double_XP_Completed);
        dialog.BT_DoubleXP.gameObject.AddComponent<Scalling>();
        Kit.Btn("nextBtn", complete.transform, () => gf.buttonClicked("nextBtn"));
        Kit.Btn("upgradeBtn", complete.transform, () => gf.buttonClicked("upgradeBtn"));
        Kit.Btn("homeBtn", complete.transform, () => gf.buttonClicked("homeBtn"));
        // Twelve engine textures.
        Kit.Add<RawImage>("Train_Img", complete.transform).gameObject.AddComponent<Train_Img>().Train_Engine_IMG = Kit.Textures("engine_", 12);
    }

    static void BuildShowPieces(Transform canvas)
    {
        Transform scenery = Kit.Obj("Scenery").transform;
        Type[] characters = { typeof(NEW_Anim_Char_1), typeof(NEW_Anim_Char_2), typeof(NEW_Anim_Char_3), typeof(NEW_Anim_Char_4), typeof(NEW_Anim_Char_5) };
        for (int i = 0; i < characters.Length; i++)
        {
            // Five passengers at x 12, 20 apart, counting back from the first station: z 1200,
            // 1180, and so on to 1120.
            GameObject person = Kit.Obj("Passenger_" + (i + 1), scenery, new Vector3(12, 0, Leg - 20 * i));
            person.AddComponent<Animation>();
            // Each character type is added through reflection, as with the coaches.
            typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(characters[i]).Invoke(person, null);
        }
        Kit.Obj("Car", scenery, new Vector3(40, 0, 380)).AddComponent<MoveCar>();
        Kit.Obj("Pole", scenery, new Vector3(-10, 0, 100)).AddComponent<Move_Pole>().value = 2;
        Kit.Obj("Windmill", scenery, new Vector3(-60, 0, 200)).AddComponent<Rotate_OBJ>();
        RenderSettings.skybox = new Material("skybox");
        Kit.Obj("Sky", scenery).AddComponent<Sky_Rotation>();
        GameObject arrow = Kit.Obj("Arrow", scenery, new Vector3(0, 5, 180));
        Kit.Renderer(arrow, 2);
        arrow.AddComponent<ArrowAnimation>().NEW_Matirial = Kit.Materials("arrow_", 3);
        GameObject engineSkin = Kit.Obj("Engine_Skin", scenery);
        Kit.Renderer(engineSkin, 2);
        engineSkin.AddComponent<Texture_Change>().NEW_Matirial = Kit.Materials("engine_skin_", 4);
        Kit.Obj("Bonus_Arrow", canvas).AddComponent<Scalling_Move>();
        Speed_Notify notify = Kit.Obj("Speed_Notify", canvas).AddComponent<Speed_Notify>();
        notify.Speed_Obj = Kit.Obj("Speed_Obj", canvas, false);
    }
}
