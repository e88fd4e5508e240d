// "HomeScene", the first scene: the persistent SOUND object, music, the home panel with the level
// map, the train shop and upgrades, the route select and inventory, daily rewards, quests and ranks.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build is the entry point and calls the Build* helpers in a fixed order. Later steps find objects
/// made by earlier ones by name, through Kit.Named and Kit.Fill, so the order of the calls in Build
/// matters.
/// </summary>
public static class HomeScene
{
    /// <summary>Route names and km of the four train classes, three routes each (levels 0 to 11).</summary>
    public static readonly string[] RouteNames = { "Mumbai - Surat", "Surat - Ahmedabad", "Ahmedabad - Mumbai", "Pune - Bhusaval",
        "Bhusaval - Howrah", "Howrah - Pune", "Delhi - Ahmedabad", "Ahmedabad - Mumbai", "Mumbai - Delhi", "Chennai - Nagpur",
        "Nagpur - Nizamuddin", "Nizamuddin - Chennai" };
    /// <summary>
    /// Indexed by level like RouteNames, 12 entries. BuildRouteSelect gives train class c the slice
    /// c*3 to c*3+2. For example, class 2 gets "Delhi - Ahmedabad", "Ahmedabad - Mumbai", "Mumbai -
    /// Delhi" with 240, 280 and 320 km.
    /// </summary>
    public static readonly int[] RouteKm = { 120, 150, 200, 180, 220, 260, 240, 280, 320, 300, 340, 380 };
    /// <summary>Each level's layout: its stations, the start included, and its signals.</summary>
    public static readonly int[] RouteStations = { 2, 3, 4, 3, 4, 6, 3, 4, 6, 3, 4, 6 };
    /// <summary>
    /// Another parallel per-level table of 12 entries; nothing in this file reads it or
    /// RouteStations.
    /// </summary>
    public static readonly int[] RouteSignals = { 0, 1, 0, 1, 2, 3, 1, 2, 2, 1, 2, 3 };

    /// <summary>
    /// Six quest kinds; QuestKindOf picks one of these by index for each of the 17 quest slots of a
    /// train.
    /// </summary>
    static readonly string[] QuestKinds = { "Blow the horn at crossings", "Drive for minutes", "Complete routes", "Drive km",
        "Finish a route with accuracy", "Run with coaches" };
    /// <summary>
    /// Maps each of the 17 quest slots to an index into QuestKinds. Slots 0 to 2 are horn quests
    /// and slots 9 and 10 are distance quests.
    /// </summary>
    static readonly int[] QuestKindOf = { 0, 0, 0, 1, 1, 1, 2, 2, 2, 3, 3, 4, 4, 4, 5, 5, 5 };
    /// <summary>
    /// Target per quest slot, parallel to QuestKindOf and QuestCoins. For example, slot 9 is "Drive
    /// km" with target 500 and reward 1000 coins.
    /// </summary>
    static readonly float[] QuestTarget = { 5, 15, 30, 10, 30, 60, 1, 3, 6, 500, 2000, 60, 80, 95, 3, 5, 8 };
    static readonly int[] QuestCoins = { 500, 1000, 2000, 500, 1000, 2000, 500, 1500, 3000, 1000, 3000, 500, 1000, 2000, 500, 1000, 2000 };

    /// <summary>
    /// Also registers the object under its name in Kit's lookup, like every Kit.Obj call.
    /// </summary>
    static Transform Sub(string name, Transform parent, bool active = true) { return Kit.Obj(name, parent, active).transform; }

    /// <summary>
    /// Steps run in dependency order. The GeneralFunctions object must exist before BuildUpgrade
    /// looks it up. SoundBtn and MusicBtn exist only after BuildUpgrade. The BACK_PRESSED wiring
    /// needs canvases made by BuildRouteSelect.
    /// </summary>
    public static void Build()
    {
        // Clears Kit's name lookup, so Named and Fill see only objects made from here on, not
        // those of the scene built before.
        Kit.NewScene();
        // GameObject.Find only finds an active object, so an existing SOUND is reused and its
        // panels are not rebuilt. Because NewScene cleared the lookup, that object's children are
        // not in Kit's names.
        if (!GameObject.Find("SOUND")) BuildSound();

        GameObject music = Kit.Obj("MusicPlayer");
        // Two named clips: the AudioSource starts on "home" (index 0), and MusicPlayer gets both.
        AudioClip[] clips = { new AudioClip { name = "home" }, new AudioClip { name = "loading" } };
        music.AddComponent<AudioSource>().clip = clips[0];
        music.AddComponent<MusicPlayer>().totalMusic = clips;

        // Only HomePanel starts active; every other panel here is created inactive and shown by a
        // button.
        Transform canvas = Sub("Canvas", null);
        GameObject home = Kit.Obj("HomePanel", canvas);
        GameObject upgrade = Kit.Obj("UpgradePanel", canvas, false);
        GameObject route = Kit.Obj("RouteSelectPanel", canvas, false);
        GameObject exit = Kit.Obj("Exit_Can", canvas, false);
        GameObject rate = Kit.Obj("Rate_Can", canvas, false);
        GameObject notEnough = Kit.Obj("NotEnough_XP_can", canvas, false);
        // The close button is a child of the panel and hides it after any extra actions.
        Kit.Close("NotEnough_Close", notEnough);

        // Camera and the train on show, orbited by a drag.
        GameObject show = Kit.Obj("TrainShow", null, new Vector3(0, 0, 10));
        // The main camera stays enabled; the orbit camera below is created disabled.
        Kit.Add<Camera>("Main Camera");
        GameObject orbitCam = Kit.Obj("OrbitCamera");
        orbitCam.AddComponent<Camera>().enabled = false;
        RCC_CameraOrbit orbit = orbitCam.AddComponent<RCC_CameraOrbit>();
        orbit.target = show.transform;
        orbit.IS_TrainSelect = true;
        // OrbitArea is a child of HomePanel, so Host's hold/release reach it only while the home
        // panel is active. Its down and up go straight to the orbit's touch handlers.
        PointerEvents area = Kit.Obj("OrbitArea", home.transform).AddComponent<PointerEvents>();
        area.down = orbit.Touch_Down;
        area.up = orbit.Touch_UP;
        GameObject character = Kit.Obj("Character", show.transform);
        character.AddComponent<Animation>();
        Character_Animation walker = character.AddComponent<Character_Animation>();
        walker.TrainSelectScreen = true;
        walker.Walk = true;
        Kit.Obj("Turntable", show.transform).AddComponent<Rotate_OBJ>();

        // GeneralFunctions and its panels.
        GeneralFunctions gf = Kit.Obj("GeneralFunctions").AddComponent<GeneralFunctions>();
        // Six entries in this fixed order, with exit last at index 5. GeneralFunctions reads them
        // by position, so inserting a panel shifts the others.
        gf.popupBG = new[] { home, upgrade, route, Kit.Obj("Unused_Panel3", canvas, false), Kit.Obj("Unused_Panel4", canvas, false), exit };
        // Ten inactive objects each, named lockLevel0 to lockLevel9 and so on.
        gf.lockLevel = Kit.Objs("lockLevel", 10, canvas);
        gf.unlockLevel = Kit.Objs("unlockLevel", 10, canvas);
        gf.starLevel = Kit.Objs("starLevel", 10, canvas);
        // Kit.Fill skips array fields, so every array on a component has to be set explicitly; an
        // empty array is given here.
        gf.variousTrainCamera = new Camera[0];
        Kit.Dress(gf, canvas, rate, exit);

        // BuildUpgrade's settings buttons are created before the two Named lookups below, which
        // return them.
        BuildHomePanel(home, gf, upgrade, route, canvas);
        Engine_UPGRADE up = BuildUpgrade(upgrade, home, notEnough);
        gf.soundButton = Kit.Named("SoundBtn");
        gf.musicButton = Kit.Named("MusicBtn");
        // Fill runs after the explicit assignments, so it only gives objects to fields still null.
        // Each such field gets the scene object of the same name, or a new one under the canvas.
        Kit.Fill(gf, canvas);

        // The quests are built before the route panel, whose "Quest_Claim_Go" button later finds
        // Quest_Calculation by name.
        Quest_Calculation quest = BuildQuests(canvas, home);
        Video_ADS_Call video = Kit.Obj("Video_ADS_Call", canvas).AddComponent<Video_ADS_Call>();
        Kit.Btn("Home_FreeCoin_AnyTime_BT", home.transform, video.Video_To_FreeCoin_AnyTime);
        BuildRouteSelect(route, home, notEnough, gf);

        BACK_PRESSED back = Kit.Obj("BACK_PRESSED", canvas).AddComponent<BACK_PRESSED>();
        back.Home_Can = home;
        back.Upgrade_Can = upgrade;
        back.Exit_Can = exit;
        back.Rate_Can = rate;
        back.NotEnough_Can = notEnough;
        back.Setting_Can = up.Setting_Canvas;
        back.Info_Can = up.Info_Canvas;
        back.RequireXP_Can = up.LVL_Require_XP_Canvas;
        back.RequireXP_BUY_Can = up.Buy_Canvas;
        back.Comming_Soon_Can = up.CommingSoon_Can;
        back.RouteInfo_Can = up.RouteInfo_Can;
        // These canvases come from BuildRouteSelect; Named returns null for a name that was never
        // created, and Fill would then make a new object.
        back.DailyReward_Can = Kit.Named("Daily_Reward_Canvas");
        back.QuestClaim_Require_Can = Kit.Named("QuestClim_Require_Can");
        back.QuestClaim_Require_Can2 = Kit.Named("Quest_Claim_Require_Can");
        back.Comp_Last_Route_Can = Kit.Named("Comp_Prev_Route_Info_Can");
        back.InventoryCheck_Can = Kit.Named("InventoryCheck_Can");
        // Run last, after every explicit field, for the same reason as the Fill on gf.
        Kit.Fill(back, canvas);
    }

    static void BuildSound()
    {
        GameObject sound = Kit.Obj("SOUND");
        Sound_Manager sm = sound.AddComponent<Sound_Manager>();
        // Both dialogs start inactive under SOUND and are shown by Sound_Manager.
        sm.LVL_Require_XP_Canvas = Kit.Obj("Retry_Require_XP_Canvas", sound.transform, false);
        sm.Not_Enough_Can = Kit.Obj("Not_Enough_Can", sound.transform, false);
        Kit.Btn("BT_XP_Require_Claim", sm.LVL_Require_XP_Canvas.transform, sm.BT_XP_Require_Claim);
        Kit.Close("Retry_Cancel", sm.LVL_Require_XP_Canvas);
        Kit.Btn("Sound_BT_FreeXP", sm.Not_Enough_Can.transform, sm.BT_FreeXP);
        // Fill runs after the two canvases are set, so only Sound_Manager's other empty fields get
        // new children of SOUND.
        Kit.Fill(sm, sound.transform);
        sound.AddComponent<Counter>();
    }

    static void BuildHomePanel(GameObject home, GeneralFunctions gf, GameObject upgrade, GameObject route, Transform canvas)
    {
        Transform h = home.transform;
        // Listeners run in the order given: the home panel is hidden, then the route panel is
        // shown.
        Kit.Btn("PlayBtn", h, () => home.SetActive(false), () => route.SetActive(true));
        Kit.Btn("UpgradeBtn", h, () => home.SetActive(false), () => upgrade.SetActive(true));
        Kit.Btn("Showleaderbord", h, gf.Showleaderbord);
        Kit.Btn("ShowAchievement", h, gf.ShowAchievement);
        Kit.Btn("RateBtn", h, () => gf.buttonClicked("rateUsBtn"));
        // Nine labels start with empty text; TextLabelUpdateScript on each presumably fills them.
        foreach (string label in new[] { "TotalCoin_TXT", "fromStationName", "toStationName", "totalTimeDisplay", "totalStationDisplay",
            "totalSignalDisplay", "Level_No", "Level_From_To_Station", "TrainName" })
            Kit.Label(label, h).gameObject.AddComponent<TextLabelUpdateScript>();
        foreach (string label in new[] { "TOTAL_SPIN_TXT", "Q_CLAIM_TXT" })
            Kit.Label(label, h).gameObject.AddComponent<Calculated_TEXT_Lable>();

        // The level map.
        Level_Manager map = Kit.Obj("LevelMap", h).AddComponent<Level_Manager>();
        map.Level_Panel = Kit.Obj("Level_Panel", map.transform).AddComponent<RectTransform>();
        map.totalStar_Img = Kit.Textures("stars_", 4);
        map.starLevel = Kit.Many<RawImage>("LevelStars", 10, map.transform);
        // 12 selection markers are made, while the locks, stars and level buttons number 10.
        map.SelectedLvl_Obj = Kit.Objs("Selected_Level", 12, map.transform);
        map.Lock_Obj = Kit.Objs("Lock", 10, map.transform);
        map.Star_Obj = Kit.Objs("Star", 10, map.transform);
        // Buttons are named Level1 to Level10, but each passes its zero-based index, so Level1
        // calls levelSelect(0). The Select lambda parameter gives each button its own i.
        map.LVL_BTN = Enumerable.Range(0, 10).Select(i => Kit.Btn("Level" + (i + 1), map.transform, () => gf.levelSelect(i))).ToArray();
        map.Total_Star_TXT = Kit.Label("Total_Star_TXT", map.transform);
        map.NeedStar_TXT = Kit.Labels("NeedStar_", 10, map.transform);
        EarnStarScript earned = Kit.Obj("EarnStars", h).AddComponent<EarnStarScript>();
        // Four sprites, star_0 to star_3, and ten Image slots for the earned stars.
        earned.totalStar = Kit.Sprites("star_", 4);
        earned.starLevel = Kit.Many<Image>("EarnStar", 10, earned.transform);

        // Daily XP reward.
        Daily_Reward daily = Kit.Obj("Daily_Reward", canvas).AddComponent<Daily_Reward>();
        // The XP dialog lives on the canvas, not the home panel, and starts hidden.
        daily.DailyXP_Canvas = Kit.Obj("DailyXP_Canvas", canvas, false);
        daily.XP_REWARD_TXT = Kit.Label("XP_REWARD_TXT", daily.DailyXP_Canvas.transform);
        daily.Get_REWARD_Anim = Kit.Add<Animation>("Get_REWARD_Anim", h);
        // The Text sits on the same object as the animation, so the animation and its label share
        // one object.
        daily.Get_REWARD_Anim_TXT = daily.Get_REWARD_Anim.gameObject.AddComponent<Text>();
        Kit.Btn("Claim_DailyXP", daily.DailyXP_Canvas.transform, daily.BT_RewardAccept);
        Kit.Close("DailyXP_Close", daily.DailyXP_Canvas);
        // Fill uses the home panel as parent for any Daily_Reward field left null.
        Kit.Fill(daily, h);

        // Show pieces.
        Kit.Label("Welcome_TXT", h, "Welcome, driver").gameObject.AddComponent<AutoType>();
        Kit.Obj("Blink", h).AddComponent<RawImage>();
        // Named returns the Blink object created on the line above, so both components end up on
        // one object.
        Kit.Named("Blink").AddComponent<Image_Open_Close>();
        Kit.Obj("Pulse", h).AddComponent<Scalling>();
        Train_Info info = Kit.Obj("Train_Info", h).AddComponent<Train_Info>();
        info.Selected_Obj = Kit.Objs("Train_Selected", 4, info.transform);
        // n copies i so each lambda keeps its own value. Unlike the level buttons, these pass
        // one-based numbers: select_BT_1 calls select_BT(1).
        for (int i = 1; i <= 4; i++) { int n = i; Kit.Btn("select_BT_" + i, info.transform, () => info.select_BT(n)); }
        Kit.Fill(info, info.transform);
        Kit.Obj("Train_Img", h).AddComponent<RawImage>();
        // Twelve engine textures, engine_0 to engine_11; the upgrade panel gets only three.
        Kit.Named("Train_Img").AddComponent<Train_Img>().Train_Engine_IMG = Kit.Textures("engine_", 12);
    }

    static Engine_UPGRADE BuildUpgrade(GameObject upgrade, GameObject home, GameObject notEnough)
    {
        Transform u = upgrade.transform;
        Engine_UPGRADE up = upgrade.AddComponent<Engine_UPGRADE>();
        up.NotEnough_XP_can = notEnough;
        // Four fill bars for the totals and three button bars.
        up.Fill_Bar = Kit.Many<Image>("Upgrade_Fill", 4, u);
        up.UPG_BT_Fill_Bar = Kit.Many<Image>("Upgrade_BT_Fill", 3, u);
        // Prices and upgrade buttons share the order speed, brake, control, so index k of one
        // array matches index k of the other.
        up.BUY_TXT_Value = new[] { Kit.Label("Speed_Price_TXT", u), Kit.Label("Brake_Price_TXT", u), Kit.Label("Control_Price_TXT", u) };
        up.Upgrade_BT = new[] { Kit.Btn("BT_Upgrade_Speed", u, up.BT_Upgrade_Speed), Kit.Btn("BT_Upgrade_Brake", u, up.BT_Upgrade_Brake),
            Kit.Btn("BT_Upgrade_Control", u, up.BT_Upgrade_Control) };
        up.E_Next_BT = Kit.Btn("BT_NEXT", u, up.BT_NEXT);
        up.E_Prev_BT = Kit.Btn("BT_PREV", u, up.BT_PREV);
        up.Next_BT = Kit.Btn("LVL_START_BT", u, up.LVL_START_BT);
        up.Next_BT_Arrow = Kit.Obj("Upgrade_Next_Arrow", u);
        up.Next_BT_Arrow.AddComponent<MoveObject>();
        up.FreeXP_BT = Kit.Btn("BT_FreeXP", u, up.BT_FreeXP);
        // Both free-XP buttons run the same handler.
        up.FreeXP_BT2 = Kit.Btn("BT_FreeXP_2", u, up.BT_FreeXP);
        up.FreeXP_BT.gameObject.AddComponent<Animation>();
        up.FreeXP_BT2.gameObject.AddComponent<Animation>();
        up.Video_IMG = Kit.Obj("Video_IMG", u);
        up.Video_IMG.AddComponent<Scalling>();
        up.Video_IMG2 = Kit.Obj("Video_IMG2", u);
        up.Video_IMG2.AddComponent<Scalling>();
        up.Train_Engine_IMG = Kit.Textures("engine_", 3);
        up.Buy_Canvas = Kit.Obj("Upgrade_Buy_Canvas", u, false);
        Kit.Btn("Upgrade_BT_Train_Buy", u, up.BT_Train_Buy);
        Kit.Btn("Upgrade_BT_Train_Buy_Claim", up.Buy_Canvas.transform, up.BT_Train_Buy_Claim);
        Kit.Close("Upgrade_Buy_Close", up.Buy_Canvas);
        up.LVL_Require_XP_Canvas = Kit.Obj("LVL_Require_XP_Canvas", u, false);
        // The claim handler runs first, then the canvas is hidden.
        Kit.Btn("BT_LVL_Require_XP_Claim", up.LVL_Require_XP_Canvas.transform, up.BT_LVL_Require_XP_Claim, () => up.LVL_Require_XP_Canvas.SetActive(false));
        up.RouteInfo_Can = Kit.Obj("RouteInfo_Can", u, false);
        Kit.Btn("BT_LVL_Require_XP", up.RouteInfo_Can.transform, up.BT_LVL_Require_XP);
        Kit.Close("RouteInfo_Close", up.RouteInfo_Can);
        up.Setting_Canvas = Kit.Obj("Setting_Canvas", u, false);
        up.Setting_Ani = up.Setting_Canvas.AddComponent<Animation>();
        // The canvas is activated before the IN animation handler runs. The close button below
        // calls only the OUT handler, so nothing in this file hides Setting_Canvas.
        Kit.Btn("SettingsBtn", u, () => up.Setting_Canvas.SetActive(true), up.BT_Setting_IN_Animation);
        Kit.Btn("Settings_Close", up.Setting_Canvas.transform, up.BT_Setting_OUT_Animation);
        up.Info_Canvas = Kit.Obj("Info_Canvas", u, false);
        up.Info_Ani = up.Info_Canvas.AddComponent<Animation>();
        Kit.Btn("InfoBtn", u, () => up.Info_Canvas.SetActive(true), up.BT_Info_IN_Animation);
        Kit.Btn("Info_Close", up.Info_Canvas.transform, up.BT_Info_OUT_Animation);
        // Hides the upgrade panel, shows home, then calls the animation handler.
        Kit.Btn("Upgrade_Home", u, () => upgrade.SetActive(false), () => home.SetActive(true), up.BT_Home_SC_Animation);
        // Relies on Build having created the "GeneralFunctions" object before calling this method;
        // otherwise Named returns null and GetComponent throws.
        GeneralFunctions gf = Kit.Named("GeneralFunctions").GetComponent<GeneralFunctions>();
        Kit.Btn("SoundBtn", up.Setting_Canvas.transform, gf.soundOnOff);
        Kit.Btn("MusicBtn", up.Setting_Canvas.transform, gf.musicOnOff);
        // Plain labels with no script; Fill later hands them to Engine_UPGRADE fields of the same
        // names.
        foreach (string label in new[] { "XP_TXT", "Train_Buy_TXT", "TXT_SPEED_INCREASE", "TXT_BRAKE_INCREASE", "TXT_CONTROL_INCREASE",
            "TXT_TOTAL_SPEED", "TXT_TOTAL_BRAKE", "TXT_TOTAL_CONTROL", "Train_Buy_Require_TXT" })
            Kit.Label(label, u);
        Kit.Fill(up, u);
        return up;
    }

    static Quest_Calculation BuildQuests(Transform canvas, GameObject home)
    {
        Quest_Calculation q = Kit.Obj("Quest_Calculation", canvas).AddComponent<Quest_Calculation>();
        // The quest list starts hidden; the rank panel is nested inside it, so it shows only while
        // the list is active.
        q.Quest_Obj = Kit.Obj("Quest_Obj", canvas, false);
        q.Rank_Obj = Kit.Obj("Rank_Obj", q.Quest_Obj.transform, false);
        Transform list = q.Quest_Obj.transform;
        // 68 quests are four trains times 17 slots: train i/17+1, slot i%17. For example, i = 26
        // gives "Train 2: Drive km", reward 1000, target 500.
        q.Quest_Info_String = Enumerable.Range(0, 68).Select(i => "Train " + (i / 17 + 1) + ": " + QuestKinds[QuestKindOf[i % 17]]).ToArray();
        q.Quest_Value = Enumerable.Range(0, 68).Select(i => QuestCoins[i % 17]).ToArray();
        q.progress_Max_Value = Enumerable.Range(0, 68).Select(i => QuestTarget[i % 17]).ToArray();
        // All 68 progress minimums start at zero.
        q.progress_Min_Value = new float[68];
        q.Quest_TXT = Kit.Labels("Quest_TXT_", 68, list);
        q.Quest_Price_TXT = Kit.Labels("Quest_Price_TXT_", 68, list);
        q.Quest_Progress_Bar = Kit.Many<Image>("Quest_Progress_", 68, list);
        // Claim_0 to Claim_67, each passing its own index to BT_Claim_Accept.
        q.Claim_BT = Enumerable.Range(0, 68).Select(i => Kit.Btn("Claim_" + i, list, () => q.BT_Claim_Accept(i))).ToArray();
        foreach (Button b in q.Claim_BT) b.gameObject.AddComponent<RawImage>();
        q.finish_claim_img = Kit.Textures("claim_", 2);
        q.Coin_particle_Prefeb = Kit.Obj("Coin_particle_Prefeb", canvas, false);
        q.Coin_particle_Prefeb.AddComponent<ParticleSystem>();
        q.Coin_particle_Prefeb.AddComponent<destroy_delay>();
        // The particle object is built inactive, given its components, then activated before being
        // handed to MakePrefab.
        q.Coin_particle_Prefeb.SetActive(true);
        Engine.MakePrefab(q.Coin_particle_Prefeb);
        q.PART_POS1 = Kit.Obj("PART_POS1", list);
        q.Notify_icon = Kit.Objs("Quest_Notify_", 3, home.transform);
        // Rank i (1 to 10) rewards i*1000 coins and i spins and targets i*2: 1000/1/2 up to
        // 10000/10/20.
        q.Rank_Reward_coin = Enumerable.Range(1, 10).Select(i => i * 1000).ToArray();
        q.Rank_Reward_spin = Enumerable.Range(1, 10).ToArray();
        q.Rank_Taget_Max = Enumerable.Range(1, 10).Select(i => i * 2f).ToArray();
        // Eleven rank textures, rank_0 to rank_10, against ten rank entries.
        q.Rank_Number_img = Kit.Textures("rank_", 11);
        q.RankClaim_Can = Kit.Obj("RankClaim_Can", canvas, false);
        q.Rank_Claim_BT = Kit.Btn("BT_Rank_Claim", q.RankClaim_Can.transform, q.BT_Rank_Claim);
        foreach (string label in new[] { "Rank_Coin_TXT", "Rank_Spin_TXT", "Rank_Target_TXT" }) Kit.Label(label, q.Rank_Obj.transform);
        foreach (string label in new[] { "D_Rank_Coin_TXT", "D_Rank_Spin_TXT", "D_Reached_TXT" }) Kit.Label(label, q.RankClaim_Can.transform);
        // The quest and rank buttons sit on the home panel, while the panels they open are on the
        // canvas.
        Kit.Btn("BT_QUEST", home.transform, q.BT_QUEST);
        Kit.Btn("BT_RANK", home.transform, q.BT_RANK);
        Kit.Close("Quest_Close", q.Quest_Obj);
        Kit.Fill(q, canvas);
        return q;
    }

    static void BuildRouteSelect(GameObject route, GameObject home, GameObject notEnough, GeneralFunctions gf)
    {
        Transform r = route.transform;
        // Both components sit on the route panel object itself, so each Fill on them uses that
        // panel as parent.
        Route_Select_Info info = route.AddComponent<Route_Select_Info>();
        Route_Select_Inventory inv = route.AddComponent<Route_Select_Inventory>();
        info.SelectedLvl_Obj = Kit.Objs("Route_Selected_Level", 12, r);
        info.SelectedRoute_Obj = Kit.Objs("Route_Selected", 12, r);
        info.Inventaty_BG = Kit.Many<RawImage>("Inventory_BG", 1, r);
        info.Route_On_Off_Img = Kit.Textures("route_", 2);
        info.Train_Route_Obj = new GameObject[4];
        string[] classes = { "Satabdi", "Duranto", "Garibrath", "Rajdhani" };
        for (int c = 0; c < 4; c++)
        {
            // Each class's route group starts hidden and is stored at index c of Train_Route_Obj.
            GameObject routes = info.Train_Route_Obj[c] = Kit.Obj(classes[c] + "_Routes", r, false);
            Text[] names = Kit.Labels(classes[c] + "_RouteName_", 3, routes.transform), km = Kit.Labels(classes[c] + "_RouteKM_", 3, routes.transform);
            // Takes the class's three routes. For example, c = 1 gives "Pune - Bhusaval",
            // "Bhusaval - Howrah", "Howrah - Pune" with 180, 220 and 260 km.
            string[] nameData = HomeScene.RouteNames.Skip(c * 3).Take(3).ToArray();
            int[] kmData = RouteKm.Skip(c * 3).Take(3).ToArray();
            // Fields are found by composed name, such as "Duranto_RouteName_TXT". GetField returns
            // null for a missing public field and SetValue then throws, so renaming one breaks
            // this only at run time.
            typeof(Route_Select_Info).GetField(classes[c] + "_RouteName_TXT").SetValue(info, names);
            typeof(Route_Select_Info).GetField(classes[c] + "_RouteKM_TXT").SetValue(info, km);
            typeof(Route_Select_Info).GetField(classes[c] + "_RouteName_String").SetValue(info, nameData);
            typeof(Route_Select_Info).GetField(classes[c] + "_RouteKM_String").SetValue(info, kmData);
            Text[] coach = Kit.Labels(classes[c] + "_Coach_TXT_", 1, r);
            // Copied per pass so each coach button keeps its one-based train number.
            int trainNo = c + 1;
            Button[] inc = new[] { Kit.Btn("Coach_" + classes[c], r, () => inv.BT_Coach_TrainIndex_Check(trainNo)) };
            typeof(Route_Select_Inventory).GetField(classes[c] + "_Coach_TXT").SetValue(inv, coach);
            typeof(Route_Select_Inventory).GetField(classes[c] + "_Coach_INC_BT").SetValue(inv, inc);
        }
        Kit.Btn("All_Route_Diaplay", r, info.All_Route_Diaplay);
        Kit.Btn("Demo_Play", r, info.Demo_Play);
        Kit.Btn("Route_Back", r, () => route.SetActive(false), () => home.SetActive(true));
        // Named "Quest_Claim_Require_Can", which Build later looks up for QuestClaim_Require_Can2.
        info.Quest_Claim_Require_Can = Kit.Obj("Quest_Claim_Require_Can", r, false);
        Kit.Close("Quest_Claim_Require_Close", info.Quest_Claim_Require_Can);
        Kit.Fill(info, r);

        inv.NotEnough_XP_can = notEnough;
        inv.Buy_Canvas = Kit.Obj("Buy_Canvas", r, false);
        Kit.Btn("BT_Train_Buy_Claim", inv.Buy_Canvas.transform, inv.BT_Train_Buy_Claim);
        Kit.Close("Buy_Close", inv.Buy_Canvas);
        inv.Engine_Buy_Obj = Kit.Btn("BT_Train_Buy", r, inv.BT_Train_Buy).gameObject;
        inv.Fuel_Buy_Obj = Kit.Btn("BT_Fuel_Borrow_Video_Money", r, inv.BT_Fuel_Borrow_Video_Money).gameObject;
        inv.Repair_Buy_Obj = Kit.Btn("BT_BUY_Repair", r, inv.BT_BUY_Repair).gameObject;
        inv.Wash_Buy_Obj = Kit.Btn("BT_BUY_Wash", r, inv.BT_BUY_Wash).gameObject;
        inv.Coach_Buy_Obj = Kit.Btn("BT_Coach_BUY_Conform_Open", r, inv.BT_Coach_BUY_Conform_Open).gameObject;
        inv.Coach_Conform_Can = Kit.Obj("Coach_Conform_Can", r, false);
        // Buys, then hides the confirm canvas.
        Kit.Btn("BT_Coach_BUY", inv.Coach_Conform_Can.transform, inv.BT_Coach_BUY, () => inv.Coach_Conform_Can.SetActive(false));
        Kit.Close("Coach_Close", inv.Coach_Conform_Can);
        inv.Bank_Or_Video_Can = Kit.Obj("Bank_Or_Video_Can", r, false);
        // Index 0 is the fuel message and index 1 the engine message.
        inv.Borrow_For_Fuel_Engine_Obj = new[] { Kit.Obj("Borrow_For_Fuel", inv.Bank_Or_Video_Can.transform), Kit.Obj("Borrow_For_Engine", inv.Bank_Or_Video_Can.transform) };
        Kit.Btn("BT_Borrow_From_Bank", inv.Bank_Or_Video_Can.transform, inv.BT_Borrow_From_Bank);
        Kit.Btn("Video_To_FreeCoin_AnyTime", inv.Bank_Or_Video_Can.transform, inv.Video_To_FreeCoin_AnyTime);
        Kit.Close("Bank_Close", inv.Bank_Or_Video_Can);
        inv.BankLimit_Over_Can = Kit.Obj("BankLimit_Over_Can", r, false);
        Kit.Close("BankLimit_Close", inv.BankLimit_Over_Can);
        GameObject bankInfo = Kit.Obj("Bank_info_Can1", r, false);
        Kit.Label("Total_Borrow_Coin_TXT", bankInfo.transform).gameObject.AddComponent<Calculated_TEXT_Lable>();
        Kit.Close("Bank_info_Close", bankInfo);
        // bankInfo is not stored on the inventory; only this button shows it.
        inv.Bank_icon = Kit.Btn("Bank_icon", r, () => bankInfo.SetActive(true));
        inv.Free_Spin_BT = Kit.Btn("Free_Spin_BT", r, inv.Video_To_FreeSpin);
        inv.Free_Coin_BT = Kit.Btn("Free_Coin_BT", r, inv.Video_To_FreeCoin);
        inv.SpinTimer_Obj = Kit.Obj("SpinTimer_Obj", r, false);
        Kit.Label("Spin_TIMER_TXT", inv.SpinTimer_Obj.transform).gameObject.AddComponent<Enable_Time_Lbl>();
        inv.freecoinTime_obj = Kit.Obj("freecoinTime_obj", r, false);
        Kit.Label("FreeCoin_TIMER_TXT", inv.freecoinTime_obj.transform).gameObject.AddComponent<Enable_Time_Lbl>();
        inv.Next_BT = Kit.Btn("BT_PLAY_CHECK", r, inv.BT_PLAY_CHECK);
        inv.Next_BT_Arrow = Kit.Obj("Next_BT_Arrow", r);
        inv.Next_BT_Arrow.AddComponent<MoveObject>();
        inv.Fuel_Dialog_Can = Kit.Obj("Fuel_Dialog_Can", r, false);
        Kit.Btn("BT_Final_Play", inv.Fuel_Dialog_Can.transform, inv.BT_Final_Play);
        Kit.Close("Fuel_Cancel", inv.Fuel_Dialog_Can);
        inv.QuestClim_Require_Can = Kit.Obj("QuestClim_Require_Can", r, false);
        // Hides the dialog, then finds Quest_Calculation by name when clicked and opens the quest
        // list.
        Kit.Btn("Quest_Claim_Go", inv.QuestClim_Require_Can.transform, () => inv.QuestClim_Require_Can.SetActive(false), () => Kit.Named("Quest_Calculation").GetComponent<Quest_Calculation>().BT_QUEST());
        // Skipping the quest goes straight to the fuel dialog.
        Kit.Btn("Quest_Claim_Skip", inv.QuestClim_Require_Can.transform, () => inv.QuestClim_Require_Can.SetActive(false), () => inv.Fuel_Dialog_Can.SetActive(true));
        inv.ReturnFuel_Info_Can = Kit.Obj("ReturnFuel_Info_Can", r, false);
        Kit.Label("FUEL_PRICE_TXT", inv.ReturnFuel_Info_Can.transform).gameObject.AddComponent<Calculated_TEXT_Lable>();
        Kit.Close("ReturnFuel_OK", inv.ReturnFuel_Info_Can);
        inv.Comp_Prev_Route_Info_Can = Kit.Obj("Comp_Prev_Route_Info_Can", r, false);
        Kit.Close("Comp_Prev_Route_OK", inv.Comp_Prev_Route_Info_Can);
        GameObject check = Kit.Obj("InventoryCheck_Can", r, false);
        inv.Inventory_Buy_required_TXT = Kit.Label("Inventory_Buy_required_TXT", check.transform);
        Kit.Close("InventoryCheck_Close", check);
        // The check handler runs first, then the check canvas is shown regardless of its result.
        inv.Inventory_Check_BT_Obj = Kit.Btn("Check_Inventory_Buy_Rwquired", r, inv.Check_Inventory_Buy_Rwquired, () => check.SetActive(true)).gameObject;
        inv.Coin_Particle = Kit.Add<ParticleSystem>("Coin_Particle", r);
        inv.Coach_Fill_Bar = Kit.Add<Image>("Coach_Fill_Bar", r);
        // This second "TotalCoin_TXT" replaces the home panel's label in Kit's name lookup, so
        // later Named and Fill calls for that name get this one. "Train_Buy_Require_TXT" below
        // does the same to the upgrade panel's label.
        foreach (string label in new[] { "TotalCoin_TXT" }) Kit.Label(label, r).gameObject.AddComponent<TextLabelUpdateScript>();
        foreach (string label in new[] { "Engine_Cost_TXT_Borrow", "Total_Spin_CLAIM_TXT", "M_Coach_Number_TXT", "M_Passenger_TXT", "M_Ticketrate_TXT", "M_EarnProfit_TXT" })
            Kit.Label(label, r).gameObject.AddComponent<Calculated_TEXT_Lable>();
        foreach (string label in new[] { "Fuel_Buy_TXT", "Fuel_Buy_TXT_Dialog", "Fuel_Buy_TXT_YES", "Fuel_Buy_TXT_Borrow_Dialog", "Borrow_Money_TXT",
            "Borrow_Money_TXT2", "Engine_Buy_TXT", "Train_Buy_Require_TXT", "Repair_Buy_TXT", "Wash_Buy_TXT", "Coach_Increase_TXT", "Coach_Next_Inc_TXT",
            "NumberofCoach_TXT", "Passanger_TXT", "TicketRate_TXT", "EarnUpto_Profit_TXT" })
            Kit.Label(label, r);

        // Daily free-coin reward, shown by the inventory once a weekday.
        GameObject dailyCan = inv.Daily_Reward_Canvas = Kit.Obj("Daily_Reward_Canvas", r, false);
        Daily_Reward_FREE free = dailyCan.AddComponent<Daily_Reward_FREE>();
        // One marker, tick and box per weekday, with indices 0 to 6.
        free.BT_Selected_Reward = Kit.Objs("Reward_Selected_Day", 7, dailyCan.transform);
        free.TICK_IMG = Kit.Objs("Tick_Day", 7, dailyCan.transform);
        free.RWD_BOX_BG = Kit.Many<RawImage>("Reward_Box_Day", 7, dailyCan.transform);
        free.CLIMB_BT = Kit.Btn("Claim_Daily", dailyCan.transform, free.BT_RewardAccept).gameObject;
        // Close returns the Button, so its GameObject is stored.
        free.CLOSE_BT = Kit.Close("Daily_Close", dailyCan).gameObject;
        free.RWD_TXT = Kit.Label("RWD_TXT", dailyCan.transform, "Come back tomorrow").gameObject;
        free.Day_TXT = Kit.Label("Day_TXT", dailyCan.transform);
        free.Reward_Value_TXT = Kit.Label("Reward_Value_TXT", dailyCan.transform);
        Kit.Fill(free, dailyCan.transform);

        FirstTime_Inventory_Demo demo = Kit.Obj("FirstTime_Inventory_Demo", r).AddComponent<FirstTime_Inventory_Demo>();
        demo.Tutorial_Obj = Kit.Obj("Inventory_Tutorial", r, false);
        Kit.Btn("Tutorial_Start", r, demo.Tutorial_Start);
        // Finishes the demo, then hides the tutorial.
        Kit.Btn("Complete_Inventory_Demo", demo.Tutorial_Obj.transform, demo.Complete_Inventory_Demo, () => demo.Tutorial_Obj.SetActive(false));
        // Runs last, so only the inventory fields left null above get new objects under the route
        // panel.
        Kit.Fill(inv, r);
    }
}
