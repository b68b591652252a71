using System;
using UnityEngine;

[Serializable]
public class AIPath : MonoBehaviour
{
	/// <summary>
	/// Rebuilt from the children on every gizmo draw, so values set in the inspector are replaced.
	/// </summary>
	public Transform[] path;

	public Color rayColor;

	public AIPath()
	{
		this.rayColor = Color.white;
	}

	public virtual void OnDrawGizmos()
	{
		Gizmos.color = this.rayColor;
		// GetComponentsInChildren includes this object's own transform, so the parent is skipped
		// below and the path holds the children alone.
		UnityScript.Lang.Array nodes = new UnityScript.Lang.Array();
		foreach (Transform node in this.transform.GetComponentsInChildren(typeof(Transform)))
		{
			if (node != this.transform)
			{
				nodes.Push(node);
			}
		}
		this.path = (Transform[])nodes.ToBuiltin(typeof(Transform));
		// Lines join consecutive entries in array order. A sphere of radius 0.3 marks every node
		// except the first.
		int i = 0;
		while (i < this.path.Length)
		{
			Vector3 position = this.path[i].position;
			if (i > 0)
			{
				Vector3 previousPosition = this.path[i - 1].position;
				Gizmos.DrawLine(previousPosition, position);
				Gizmos.DrawWireSphere(position, 0.3f);
			}
			i++;
		}
	}

	public virtual void Main()
	{
	}
}
