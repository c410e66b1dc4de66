/*
 * Scrolls the renderer's main texture by setting its offset to elapsed time times scrollSpeed, so
 * at a speed of 0.5 the offset is 2 after 4 seconds. DownToTop reverses y only when Yaxis is set
 * on its own.
 */
using UnityEngine;

public class MaterialOffsetChange : MonoBehaviour 
{
	public Renderer rend;
	public bool Xaxis;
	public bool Yaxis;
	public bool DownToTop;
	public float scrollSpeed = 0.5f;
	float Xoffset;
	float Yoffset;
	void Start () 
	{
	rend = GetComponent<Renderer>();
	}	
	void Update () 
	{
		if(Yaxis && Xaxis)
		{
			Xoffset = Time.time * scrollSpeed;
			Yoffset = Time.time * scrollSpeed;
		}
		else if (Xaxis) 
		{
			Xoffset = Time.time * scrollSpeed;
		}
		else if(Yaxis)
		{
			if(DownToTop)
			{
				Yoffset = Time.time * scrollSpeed * -1;
			}
			else
			{
				Yoffset = Time.time * scrollSpeed;
			}
			
		}
		rend.material.SetTextureOffset ("_MainTex", new Vector2 (Xoffset, Yoffset));
	}
}
