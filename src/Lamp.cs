/*
 * An empty component with no fields and no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class Lamp : MonoBehaviour
{
}
