/*
 * Checks the Track2 race flow: the chase camera, the player and AI checkpoint gates, both timers
 * and the finish line. Lap counters, timer values and finish flags are static, so each test sets
 * the ones it reads before Start, and they carry from call to call within a test. Start,
 * OnTriggerEnter, Update and OnGUI are called by hand in engine order, with Scene supplying gates,
 * inspector fields and clicks.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests
{
    private static void AssertAt(float x, float y, float z, Vector3 actual)
    {
        Assert.Equal(x, actual.x, 3);
        Assert.Equal(y, actual.y, 3);
        Assert.Equal(z, actual.z, 3);
    }

    [Fact]
    public void ChaseCameraFollowsTheSavedCar()
    {
        Application.LoadLevel("Track2");
        PlayerPrefs.SetString("Car", "Charger");
        CameraControl chase = new GameObject("Main Camera").AddComponent<CameraControl>();
        Camera camera = chase.gameObject.AddComponent<Camera>();
        // One object per car field, as the inspector would assign them, each with a Rigidbody
        // whose velocity the test sets.
        GameObject[] cars = Scene.Assign(chase, Scene.Cars);
        foreach (GameObject c in cars)
            c.AddComponent<Rigidbody>();
        chase.Start();
        // Start leaves active only the car saved under Car, and makes it mycar.
        Assert.Equal(new[] { "Charger" }, cars.Where(c => c.activeSelf).Select(c => c.name));
        Assert.Same(chase.Charger, CameraControl.mycar);

        // The car faces +x; a damping of deltaTime 1 lets the camera settle in one frame.
        Transform car = chase.car;
        car.position = new Vector3(10, 0, 5);
        car.eulerAngles = new Vector3(0, 90, 0);
        Time.deltaTime = 1;
        (float velocityX, float fov, float cameraX, float yaw)[] steps =
        {
            (20, 70, 3.6f, 90), (-0.4f, 60.2f, 3.6f, 90), (-10, 65, 16.4f, 270)
        };
        // Height 1.4 and z 5 hold throughout: forward at 20 the camera sits 6.4 behind at x 3.6
        // facing 90, a 0.4 reverse keeps that side, and reversing at 10 puts it 6.4 ahead at 16.4
        // facing 270. Each expected field of view is 60 plus half the speed.
        foreach ((float velocityX, float fov, float cameraX, float yaw) in steps)
        {
            car.GetComponent<Rigidbody>().velocity = new Vector3(velocityX, 0, 0);
            chase.FixedUpdate();
            chase.LateUpdate();
            Assert.Equal(fov, camera.fieldOfView, 3);
            AssertAt(cameraX, 1.4f, 5, chase.transform.position);
            Assert.Equal(yaw, chase.transform.eulerAngles.y, 3);
        }
    }

    [Fact]
    public void PlayerGatesInOrderCountCheckpointsAndLaps()
    {
        Application.LoadLevel("Track2");
        GameObject car = new GameObject("Car111") { tag = "AI" };
        Collider player = car.AddComponent<Collider>();
        Collider aiCar = new GameObject("AICar") { tag = "Car" }.AddComponent<Collider>();
        Text label = new GameObject("LapText").AddComponent<Text>();
        CheckPoint[] gates = Enumerable.Range(0, 3).Select(i => Scene.Gate<CheckPoint>("Gate" + i)).ToArray();
        car.AddComponent<CarCheckPoint>().checkpointArray = gates.Select(g => g.transform).ToArray();
        CameraControl.mycar = car;
        car.GetComponent<CarCheckPoint>().Start();
        foreach (CheckPoint gate in gates)
        {
            gate.lapCheckPoint1 = label;
            gate.Start();
        }

        // Neither the player hitting gate 1 before gate 0 nor the other car hitting gate 0 moves
        // the counters or writes the label.
        gates[1].OnTriggerEnter(player);
        gates[0].OnTriggerEnter(aiCar);
        Assert.Equal((0, 0, null), (CarCheckPoint.currentCheckPoint, CarCheckPoint.currentLap, label.text));
        // After Start no gate is marked, so every alpha is 0.2.
        Assert.Equal(Scene.Marked(3, -1), Scene.Alphas(gates));
        (int gate, int next, string text)[] passes =
        {
            (0, 1, "Checkpoint : 1 Lap : 1"), (1, 2, "Checkpoint : 2 Lap : 1"), (2, 0, "Checkpoint : 4 Lap : 1"), (0, 1, "Checkpoint : 1 Lap : 2")
        };
        // Only the gate at currentCheckPoint counts; the index then advances, wrapping 2 to 0,
        // that next gate drops to alpha 0, and each gate-0 pass raises currentLap, 0 to 1 to 2.
        // After gate 2 the label reads 4.
        foreach ((int gate, int next, string text) in passes)
        {
            gates[gate].OnTriggerEnter(player);
            Assert.Equal(next, CarCheckPoint.currentCheckPoint);
            Assert.Equal(text, label.text);
            Assert.Equal(Scene.Marked(3, next), Scene.Alphas(gates));
        }
        Assert.Equal(2, CarCheckPoint.currentLap);
    }

    [Fact]
    public void AIGatesInOrderCountCheckpointsAndLaps()
    {
        Application.LoadLevel("Track2");
        GameObject car = new GameObject("AICar") { tag = "Car" };
        Collider aiCar = car.AddComponent<Collider>();
        Collider player = new GameObject("Car111") { tag = "AI" }.AddComponent<Collider>();
        AICheckPoint[] gates = Enumerable.Range(0, 3).Select(i => Scene.Gate<AICheckPoint>("AIGate" + i)).ToArray();
        car.AddComponent<AICarCheckPoint>().checkpointArray = gates.Select(g => g.transform).ToArray();
        car.GetComponent<AICarCheckPoint>().Start();
        foreach (AICheckPoint gate in gates)
        {
            gate.mycar = car;
            gate.Start();
        }
        // Unlike the player's gates, gate 0 is marked as soon as Start runs.
        Assert.Equal(Scene.Marked(3, 0), Scene.Alphas(gates));

        // Out-of-order gate 1 by the AI car and gate 0 by the player both leave the AI counters at
        // zero.
        gates[1].OnTriggerEnter(aiCar);
        gates[0].OnTriggerEnter(player);
        Assert.Equal((0, 0), (AICarCheckPoint.currentCheckPoint, AICarCheckPoint.currentLap));
        (int gate, int next, int lap)[] passes = { (0, 1, 1), (1, 2, 1), (2, 0, 1), (0, 1, 2) };
        foreach ((int gate, int next, int lap) in passes)
        {
            gates[gate].OnTriggerEnter(aiCar);
            Assert.Equal((next, lap), (AICarCheckPoint.currentCheckPoint, AICarCheckPoint.currentLap));
            Assert.Equal(Scene.Marked(3, next), Scene.Alphas(gates));
        }
    }

    [Fact]
    public void RaceTimerPadsRollsOverStopsAndHasBackAndReload()
    {
        Application.LoadLevel("Track2");
        Timer timer = new GameObject("Timer").AddComponent<Timer>();
        timer.guiTime = new GameObject("TimerText").AddComponent<Text>();
        // isFinished is static and may be left true by another test, so it is cleared before
        // Start.
        Timer.isFinished = false;
        timer.Start();
        (float deltaTime, string text)[] frames = { (7.5f, "00:07"), (52.35f, "00:59"), (0.1f, "01:00"), (5.5f, "01:05") };
        foreach ((float deltaTime, string text) in frames)
        {
            Time.deltaTime = deltaTime;
            timer.Update();
            Assert.Equal(text, timer.guiTime.text);
        }
        Timer.isFinished = true;
        // Once finished, Update adds no time but still rebuilds the text from the static mins and
        // secs, so mins 12 shows 12:05.
        timer.Update();
        Assert.Equal("01:05", timer.guiTime.text);
        Timer.mins = 12;
        timer.Update();
        Assert.Equal("12:05", timer.guiTime.text);

        // Reload sits left of back: x 496 to 596 against 560 to 660.
        new GameObject("before reload");
        Scene.Click(520, 80, timer.OnGUI);
        Assert.Equal("Track2", Application.loadedLevelName);
        Assert.Null(GameObject.Find("before reload"));
        // The reloaded level's timer runs again though the last race had finished.
        Timer reloaded = new GameObject("Timer").AddComponent<Timer>();
        reloaded.guiTime = timer.guiTime;
        reloaded.Start();
        // deltaTime is still 5.5 from the last frame, so one Update reads 00:05.
        reloaded.Update();
        Assert.Equal("00:05", reloaded.guiTime.text);
        // The old timer's OnGUI answers the back click too.
        Scene.Click(640, 80, timer.OnGUI);
        Assert.Equal("MainPage", Application.loadedLevelName);
    }

    [Fact]
    public void AITimerAddsUpAndStopsWhileTheAIHasFinished()
    {
        AITimer timer = new GameObject("Timer").AddComponent<AITimer>();
        // AIfinished is static, so it is cleared here and again at the end.
        AITimer.AIfinished = false;
        timer.Start();
        (float deltaTime, int minutes, int seconds)[] frames = { (59.85f, 0, 59), (0.1f, 1, 0), (4.2f, 1, 4) };
        foreach ((float deltaTime, int minutes, int seconds) in frames)
        {
            Time.deltaTime = deltaTime;
            timer.Update();
            Assert.Equal((minutes, seconds), (AITimer.minutes, AITimer.seconds));
        }
        AITimer.AIfinished = true;
        timer.Update();
        Assert.Equal((1, 4), (AITimer.minutes, AITimer.seconds));
        AITimer.AIfinished = false;
    }

    [Fact]
    public void FinishLineRanksFinishersAndShowsTheScoreCardForThePlayer()
    {
        Application.LoadLevel("Track2");
        GameOver finish = new GameObject("FinishLine").AddComponent<GameOver>();
        finish.plane = new GameObject("ScorePlane");
        finish.guiRank = new GameObject("RankText").AddComponent<GUIText>();
        finish.guiTime = new GameObject("TimeText").AddComponent<GUIText>();
        Collider player = new GameObject("Car111") { tag = "AI" }.AddComponent<Collider>();
        Collider aiCar = new GameObject("AICar") { tag = "metal" }.AddComponent<Collider>();
        Timer.isFinished = false;
        AITimer.AIfinished = false;
        // Start hides the score plane until the player finishes.
        finish.Start();
        Assert.False(finish.plane.activeSelf);

        CarCheckPoint.currentLap = 1;
        AICarCheckPoint.currentLap = 1;
        finish.OnTriggerEnter(player);
        finish.OnTriggerEnter(aiCar);
        Assert.Equal(0, finish.rank);
        Assert.False(finish.plane.activeSelf || AITimer.AIfinished);

        AICarCheckPoint.currentLap = 2;
        (AITimer.minutes, AITimer.seconds) = (1, 12);
        // A lap-2 crossing sets AIfinished; OnTriggerExit clears it again.
        finish.OnTriggerEnter(aiCar);
        Assert.True(AITimer.AIfinished);
        finish.OnTriggerExit(aiCar);
        Assert.False(AITimer.AIfinished);
        GUI.drawn.Clear();
        // The AI finishing alone neither marks the race finished nor fills the rank text, and
        // OnGUI draws nothing.
        finish.Update();
        finish.OnGUI();
        Assert.False(finish.finished);
        Assert.Null(finish.guiRank.text);
        Assert.Empty(GUI.drawn);

        CarCheckPoint.currentLap = 2;
        (Timer.mins, Timer.secs) = (2, 5);
        // The player's lap-2 crossing shows the plane and stops the race timer.
        finish.OnTriggerEnter(player);
        Assert.True(finish.plane.activeSelf && finish.finished && Timer.isFinished);
        // Both cars cross again on a later lap; neither is ranked twice.
        AICarCheckPoint.currentLap = CarCheckPoint.currentLap = 3;
        finish.OnTriggerEnter(aiCar);
        finish.OnTriggerEnter(player);
        finish.Update();
        // Ranks follow finishing order, the AI car first with 01:12 and the player second with
        // 02:05, entries on new lines split by commas.
        Assert.Equal("\n#1 AICar,\n#2 Car111", finish.guiRank.text);
        Assert.Equal("\nTime : 01:12,\nTime : 02:05", finish.guiTime.text);
        // One clicked OnGUI pass draws the score card box and reloads Track2, destroying the
        // plane.
        Scene.Click(375, 150, finish.OnGUI);
        Assert.Contains("Box <size=50>Score Card</size> (250, 200, 300, 300)", GUI.drawn);
        Assert.Equal("Track2", Application.loadedLevelName);
        Assert.Null(GameObject.Find("ScorePlane"));
    }
}
