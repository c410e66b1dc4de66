// Stand-in for iTweenPath, iTween's path helper (outside code, not available here): a script holding a
// named list of nodes that a scene places; GetPath(name) returns the nodes of the path of that name
// (case-insensitive) for iTween.MoveTo's "path" key, or null when the scene has none.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	public static Vector3[] GetPath(string requestedName)
	{
		foreach (iTweenPath path in Object.FindObjectsOfType<iTweenPath>())
		{
			if (path.pathName != null && path.pathName.ToLowerInvariant() == ("" + requestedName).ToLowerInvariant())
			{
				return path.nodes.ToArray();
			}
		}
		Debug.Log("iTweenPath: no path named " + requestedName + " in the scene.");
		return null;
	}
}
