// Stand-in for Chain, the 2D rope/chain script of a chain asset (outside code, not available here): only
// what the game uses: the two coil motor speeds (kept as set), snapping off the link nearest either end,
// and CutMe, which cuts the chain at a link by destroying that link's object. Links are the child
// objects carrying the game's Link script, in child order.
using UnityEngine;

public class Chain : MonoBehaviour
{
	public float coilASpeed;
	public float coilBSpeed;

	// the link nearest t = 0.0
	public void snapOffA()
	{
		Link[] links = GetComponentsInChildren<Link>();
		if (links.Length > 0)
		{
			Destroy(links[0].gameObject);
		}
	}

	// the link nearest t = 1.0
	public void snapOffB()
	{
		Link[] links = GetComponentsInChildren<Link>();
		if (links.Length > 0)
		{
			Destroy(links[links.Length - 1].gameObject);
		}
	}

	public static void CutMe(GameObject go)
	{
		if (go != null && go.GetComponent<Link>() != null)
		{
			Destroy(go);
		}
	}
}
