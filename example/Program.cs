// The host's part, as Unity would play it: builds each level's objects in code as the inspector
// would assign them, calls the messages Unity calls, clicks where a player would on an 800x600
// screen, and prints what each step leaves. It follows the level each script loads.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

internal static class Program
{
    /// <summary>
    /// Every name must be a public GameObject field on both MainCarselection and CameraControl,
    /// because Assign looks each one up by name.
    /// </summary>
    private static readonly string[] CarNames =
    {
        "PlayerCarPC", "Car111", "AIBlueCar", "Car123", "AIRedCar", "Charger", "AIYellowCar", "AIGreenCar", "Lambo", "AIPurpal"
    };

    private static void Main()
    {
        // A fixed 0.02 s frame lets frame counts print as seconds: frame 650 prints as 13.00s, and
        // the race's 3600 frames cover 72 s.
        Time.deltaTime = 0.02f;
        Application.LoadLevel("MainMenu");
        // Each pass builds the level loaded last; Restart reloads the race level, which ends it.
        for (string built = null; built != Application.loadedLevelName;)
        {
            // If a level's clicks load nothing, the name stays the same and the loop stops there
            // as well.
            built = Application.loadedLevelName;
            Console.WriteLine($"== level \"{built}\"");
            // Any name but the three menu levels is built as a race.
            if (built == "MainMenu")
                MainMenuLevel();
            else if (built == "MainCarSelection")
                CarSelectionLevel();
            else if (built == "selectTrack")
                TrackSelectionLevel();
            else
                RaceLevel();
        }
        // The Restart reload emptied the scene and nothing was built after it, so GameObject.Find
        // sees only the objects made here.
        OtherScripts();
    }

    private static void MainMenuLevel()
    {
        MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        // The tests place the start button at x 414 to 934 and y 255 to 357, so (500, 300) lands
        // inside it.
        Click(500, 300, menu.OnGUI);
        Console.WriteLine("start clicked; level loaded: " + Application.loadedLevelName);
    }

    private static void CarSelectionLevel()
    {
        MainCarselection selection = new GameObject("CarSelection").AddComponent<MainCarselection>();
        // The cars are assigned before Start, which reads the fields; each new GameObject starts
        // active.
        GameObject[] cars = CarNames.Select(n => Assign(selection, n, new GameObject(n))).ToArray();
        selection.Start();
        // Each Click is its own OnGUI pass, so one click cannot press two buttons; as in the
        // tests, x 640 is next and x 200 previous.
        Click(640, 285, selection.OnGUI);
        Click(640, 285, selection.OnGUI);
        Click(200, 285, selection.OnGUI);
        Console.WriteLine("next, next, previous; active: " + string.Join(",", cars.Where(c => c.activeSelf)));
        // The tests expect this button to save the shown car's name under "Car" and load
        // "selectTrack".
        Click(420, 555, selection.OnGUI);
        Console.WriteLine($"select; PlayerPrefs Car = {PlayerPrefs.GetString("Car")}; level loaded: {Application.loadedLevelName}");
    }

    private static void TrackSelectionLevel()
    {
        SelectTrack select = new GameObject("SelectTrack").AddComponent<SelectTrack>();
        foreach (string name in new[] { "Road1", "Road2", "Road3", "Road4", "btnprev", "btnnext", "btnselect", "lblloading", "blackscreen" })
            Assign(select, name, new GameObject(name));
        // Both start hidden so the printed flag shows whether selectclick turned the loading label
        // on.
        select.lblloading.SetActiveRecursively(false);
        select.blackscreen.SetActiveRecursively(false);
        select.Start();
        select.nextclick();
        select.selectclick();
        Console.WriteLine($"next, select; level loaded: {Application.loadedLevelName}; loading label active: {select.lblloading.activeSelf}");
    }

    private static void RaceLevel()
    {
        // One label is shared by all three gates, so the gate that fired last sets the text
        // printed below.
        Text lapLabel = new GameObject("LapText").AddComponent<Text>();
        CheckPoint[] gates = Enumerable.Range(0, 3).Select(i => Gate<CheckPoint>("Gate" + i)).ToArray();
        foreach (CheckPoint gate in gates)
            gate.lapCheckPoint1 = lapLabel;
        // The Camera shares the object with CameraControl, so its field of view and position are
        // what the race prints.
        CameraControl cameraControl = new GameObject("Main Camera").AddComponent<CameraControl>();
        Camera camera = cameraControl.gameObject.AddComponent<Camera>();
        foreach (string name in CarNames)
        {
            // Each of the ten cars gets the "AI" tag, a velocity of 20 and its own CarCheckPoint
            // over the gates in order.
            GameObject car = Assign(cameraControl, name, new GameObject(name) { tag = "AI" });
            car.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 20);
            car.AddComponent<Collider>();
            car.AddComponent<CarCheckPoint>().checkpointArray = gates.Select(g => g.transform).ToArray();
        }
        cameraControl.car = cameraControl.PlayerCarPC.transform;

        // The AI car's body crosses the finish line ("metal"); its sensor passes its gates ("Car").
        GameObject aiCar = new GameObject("AICar") { tag = "metal" };
        Collider aiBody = aiCar.AddComponent<Collider>();
        GameObject aiSensor = new GameObject("AICarSensor") { tag = "Car" };
        // The parent setter adds the sensor to aiCar's children, so GetComponentsInChildren and
        // SetActiveRecursively on aiCar reach it.
        aiSensor.transform.parent = aiCar.transform;
        Collider aiGateCollider = aiSensor.AddComponent<Collider>();
        AICheckPoint[] aiGates = Enumerable.Range(0, 3).Select(i => Gate<AICheckPoint>("AIGate" + i)).ToArray();
        foreach (AICheckPoint gate in aiGates)
            gate.mycar = aiCar;
        AICarCheckPoint aiCheckPoints = aiCar.AddComponent<AICarCheckPoint>();
        aiCheckPoints.checkpointArray = aiGates.Select(g => g.transform).ToArray();

        GameObject timerObject = new GameObject("Timer");
        Timer timer = timerObject.AddComponent<Timer>();
        // Button prints a Texture by its name, so the drawn list shows "back" and "reload".
        timer.back = new Texture { name = "back" };
        timer.reload = new Texture { name = "reload" };
        timer.guiTime = new GameObject("TimerText").AddComponent<Text>();
        AITimer aiTimer = timerObject.AddComponent<AITimer>();
        GameOver finish = new GameObject("FinishLine").AddComponent<GameOver>();
        finish.plane = new GameObject("ScorePlane");
        finish.guiRank = new GameObject("RankText").AddComponent<GUIText>();
        finish.guiTime = new GameObject("TimeText").AddComponent<GUIText>();

        // Start, the camera first: the gates read the car it picks.
        cameraControl.Start();
        // The other nine cars are inactive now, so their scripts do not start.
        CameraControl.mycar.GetComponent<CarCheckPoint>().Start();
        // mycar is static and picked in cameraControl.Start, so this read must follow that call.
        Collider player = CameraControl.mycar.GetComponent<Collider>();
        aiCheckPoints.Start();
        foreach (CheckPoint gate in gates)
            gate.Start();
        foreach (AICheckPoint gate in aiGates)
            gate.Start();
        timer.Start();
        aiTimer.Start();
        finish.Start();

        // Each car reaches its next place on the lap every few seconds: gates 0, 1, 2, 0, then the
        // finish line, which it enters and leaves.
        Action[] playerLap = gates.Select(g => (Action) (() => g.OnTriggerEnter(player)))
            .Append(() => gates[0].OnTriggerEnter(player))
            .Append(() => { finish.OnTriggerEnter(player); finish.OnTriggerExit(player); }).ToArray();
        Action[] aiLap = aiGates.Select(g => (Action) (() => g.OnTriggerEnter(aiGateCollider)))
            .Append(() => aiGates[0].OnTriggerEnter(aiGateCollider))
            .Append(() => { finish.OnTriggerEnter(aiBody); finish.OnTriggerExit(aiBody); }).ToArray();
        // Each frame calls the messages in Unity's order: Update, FixedUpdate, LateUpdate, then
        // OnGUI.
        for (int frame = 1; frame <= 3600; frame++)
        {
            // Rigidbody here only holds a velocity, so the player car is moved by hand: 20 × 0.02
            // = 0.4 units a frame.
            CameraControl.mycar.transform.position += new Vector3(0, 0, 20) * Time.deltaTime;
            timer.Update();
            aiTimer.Update();
            finish.Update();
            cameraControl.FixedUpdate();
            cameraControl.LateUpdate();
            // Cleared before each OnGUI pass, so after the loop the list holds only the last
            // frame's drawing.
            GUI.drawn.Clear();
            timer.OnGUI();
            finish.OnGUI();
            // The player reaches a place every 650 frames: 650, 1300, 1950, 2600 and 3250, the
            // finish at 65.00 s; the length check stops frame / 650 indexing past the fifth entry
            // if the loop runs longer.
            if (frame % 650 == 0 && frame / 650 <= playerLap.Length)
            {
                playerLap[frame / 650 - 1]();
                Console.WriteLine($"{frame * Time.deltaTime:0.00}s player at place {frame / 650} of {playerLap.Length}: " +
                    $"label \"{lapLabel.text}\", timer {timer.guiTime.text}, camera fov {camera.fieldOfView} at {camera.transform.position}");
            }
            // The AI moves every 700 frames, so its finish comes at frame 3500, 70.00 s, five
            // seconds after the player's.
            if (frame % 700 == 0 && frame / 700 <= aiLap.Length)
            {
                aiLap[frame / 700 - 1]();
                Console.WriteLine($"{frame * Time.deltaTime:0.00}s AI at place {frame / 700} of {aiLap.Length}: " +
                    $"checkpoint {AICarCheckPoint.currentCheckPoint} lap {AICarCheckPoint.currentLap}");
            }
        }
        Console.WriteLine($"score card shown: {finish.plane.activeSelf}; rank:{finish.guiRank.text.Replace("\n", " ")}; " +
            $"time:{finish.guiTime.text.Replace("\n", " ")}");
        Console.WriteLine("drawn: " + string.Join("; ", GUI.drawn));
        // One click answers a combined pass of both scripts' OnGUI; the first Button whose rect
        // holds it takes it, so only one fires.
        Click(375, 150, () => { timer.OnGUI(); finish.OnGUI(); });
        // Levels are indexed in first-load order: MainMenu 0, MainCarSelection 1, selectTrack 2,
        // so the race level reports 3.
        Console.WriteLine($"Restart clicked; level reloaded: {Application.loadedLevelName} (index {Application.loadedLevel})");
    }

    private static void OtherScripts()
    {
        Console.WriteLine("== other scripts");
        // Prefs are set before Start reads them; the tests expect Start to show HighScore, cheer
        // once and set IsHighScore back to 0.
        PlayerPrefs.SetInt("HighScore", 1200);
        PlayerPrefs.SetInt("IsHighScore", 1);
        GUIText highscore = new GameObject("highscore").AddComponent<GUIText>();
        AudioSource selectSound = new GameObject("btnselectsound").AddComponent<AudioSource>();
        // highcontainer needs no component, only to exist under this name; the tests expect play
        // to hide it.
        new GameObject("highcontainer");
        MenuScript2 menu = new GameObject("Menu2").AddComponent<MenuScript2>();
        AudioSource cheer = menu.gameObject.AddComponent<AudioSource>();
        menu.cheersound = new AudioClip { name = "cheer" };
        foreach (string name in new[] { "loadingobj", "btnplay", "btnplaynight", "btnmoregames" })
            Assign(menu, name, new GameObject(name));
        menu.loadingobj.SetActiveRecursively(false);
        menu.Start();
        Console.WriteLine($"MenuScript2: high score label {highscore.text}; cheer: {string.Join(",", cheer.played)}; " +
            $"IsHighScore now {PlayerPrefs.GetInt("IsHighScore")}");
        // StartCoroutine runs play to its end at once, skipping every wait, so its level load has
        // already happened by the next line.
        menu.StartCoroutine(menu.play());
        Console.WriteLine($"play: select sound {string.Join(",", selectSound.played)}; loading shown {menu.loadingobj.activeSelf}; " +
            $"play button shown {menu.btnplay.activeSelf}; level loaded: {Application.loadedLevelName}");

        ColorChange paint = new GameObject("PaintButtons").AddComponent<ColorChange>();
        paint.mymaterial = new Material { name = "Body" };
        paint.mymaterial2 = new Material { name = "Doors" };
        paint.colorredpressed();
        Console.WriteLine($"ColorChange red: {paint.mymaterial.color} {paint.mymaterial2.color}");
        paint.colorgreenpressed();
        Console.WriteLine($"ColorChange green: {paint.mymaterial.color} {paint.mymaterial2.color}");

        RotateCar turntable = new GameObject("Turntable").AddComponent<RotateCar>();
        for (int i = 0; i < 50; i++)
            turntable.FixedUpdate();
        Console.WriteLine($"RotateCar after 50 steps: yaw {turntable.transform.eulerAngles.y:0.00}");

        AIPath path = new GameObject("AIPath").AddComponent<AIPath>();
        for (int i = 1; i <= 3; i++)
        {
            GameObject node = new GameObject("Node" + i);
            // The nodes sit at (10, 0, 1), (20, 0, 4) and (30, 0, 9), children of the path, so a
            // walk of its hierarchy finds them after the path's own Transform.
            node.transform.position = new Vector3(i * 10, 0, i * i);
            node.transform.parent = path.transform;
        }
        Gizmos.drawn.Clear();
        path.OnDrawGizmos();
        Console.WriteLine($"AIPath: path {string.Join(",", (object[]) path.path)}; drawn: {string.Join("; ", Gizmos.drawn)}");

        DestroyTimerScript doomed = new GameObject("Smoke").AddComponent<DestroyTimerScript>();
        int frames = 0;
        // The object reads false once Destroy marks it; the 1000-frame cap, 20 s, ends the loop
        // even if it never is.
        while (doomed.gameObject && frames < 1000)
        {
            doomed.Update();
            frames++;
        }
        Console.WriteLine($"DestroyTimerScript: object gone after {frames} frames ({frames * Time.deltaTime:0.00}s): {!doomed.gameObject}");
    }

    /// <summary>A gate: the script, a Renderer and a Collider on one object.</summary>
    private static T Gate<T>(string name) where T : Component, new()
    {
        // Renderer and Collider go on before the script, so it finds them on its own object.
        GameObject gate = new GameObject(name);
        gate.AddComponent<Renderer>();
        gate.AddComponent<Collider>();
        return gate.AddComponent<T>();
    }

    /// <summary>Sets a script's public field, as the inspector does.</summary>
    private static GameObject Assign(object script, string field, GameObject value)
    {
        // GetField finds only public fields and returns null for any other name, so SetValue would
        // throw.
        script.GetType().GetField(field).SetValue(script, value);
        return value;
    }

    /// <summary>A click at a screen point, answered by the next OnGUI pass.</summary>
    private static void Click(float x, float y, Action onGUI)
    {
        // Cleared after one pass, so a click no Button took cannot reach a later pass.
        GUI.click = new Vector3(x, y, 0);
        onGUI();
        GUI.click = null;
    }
}
