/*
 * Drives four scene components by adding each to a new GameObject, setting its fields or the
 * static Time.deltaTime, and calling its Unity callbacks by hand in place of an engine loop.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PropTests
{
    [Fact]
    public void PaintButtonsColourBothMaterialsOrOnlyTheFirst()
    {
        ColorChange paint = new GameObject("PaintButtons").AddComponent<ColorChange>();
        paint.mymaterial = new Material();
        paint.mymaterial2 = new Material();
        // Yellow reaches both materials; with mymaterial2 nulled, blue still reaches the first.
        paint.coloryellowpressed();
        Color yellow = new Color(126 / 255f, 116 / 255f, 0, 1);
        Assert.Equal(yellow, paint.mymaterial.color);
        Assert.Equal(yellow, paint.mymaterial2.color);
        paint.mymaterial2 = null;
        paint.colorbluepressed();
        Assert.Equal(Color.blue, paint.mymaterial.color);
    }

    [Fact]
    public void TurntableTurnsEachPhysicsStep()
    {
        RotateCar turntable = new GameObject("Turntable").AddComponent<RotateCar>();
        Time.deltaTime = 0.036f;
        for (int i = 0; i < 3; i++)
            turntable.FixedUpdate();
        // Three 0.036 s steps give 3 × 2550 × 0.036 / 360 = 0.765 degrees, checked to four places.
        Assert.Equal(3 * 2550 * 0.036 / 360, turntable.transform.eulerAngles.y, 4);
    }

    [Fact]
    public void AIPathJoinsItsChildrenInOrder()
    {
        AIPath path = new GameObject("AIPath").AddComponent<AIPath>();
        path.transform.position = new Vector3(5, 5, 5);
        Transform[] nodes = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            nodes[i] = new GameObject("Node" + i).transform;
            nodes[i].position = new Vector3(i, 0, i * i);
            nodes[i].parent = path.transform;
        }
        Gizmos.drawn.Clear();
        path.OnDrawGizmos();
        // Only the three children fill path, not the parent, and three nodes give two white lines,
        // each from one node to the next.
        Assert.Equal(nodes, path.path);
        Assert.Equal(Enumerable.Range(1, 2).Select(i => $"Line {nodes[i - 1].position} {nodes[i].position} {Color.white}"),
            Gizmos.drawn.Where(d => d.StartsWith("Line")));
    }

    [Fact]
    public void SelfDestroyWaitsForDestroyAfter()
    {
        DestroyTimerScript timer = new GameObject("Smoke").AddComponent<DestroyTimerScript>();
        timer.destroyAfter = 1;
        Time.deltaTime = 0.3f;
        for (int i = 0; i < 3; i++)
            timer.Update();
        // Three frames total 0.9 s, below destroyAfter, so the object lives; the fourth reaches
        // 1.2 s and destroys it.
        Assert.True(timer.gameObject);
        timer.Update();
        Assert.False(timer.gameObject);
    }
}
