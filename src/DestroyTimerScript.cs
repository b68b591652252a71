/*
 * Destroys its GameObject once the time summed from frame deltas reaches destroyAfter seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyTimerScript : MonoBehaviour
{
    public float destroyAfter = 2f;

    private float timer;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        timer += Time.deltaTime;
        if (!(destroyAfter > timer))
            Destroy(gameObject);
        return;
    }
}
