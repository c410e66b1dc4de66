/*
 * Captures screen strips into PNG bytes held in the static Photosarray. Capturedata1 stores at
 * most two captures, in slots 1 and 2. Resetcapture clears all slots and the counter.
 */
using UnityEngine;
using System.Collections;

public class capture : MonoBehaviour
{
		string Path1;
		/// <summary>
		/// Static, so the two-capture limit is shared by all instances until Resetcapture.
		/// </summary>
		static int Count = 0;
		public GUITexture[] Photo;
		public Texture2D[] tex = new Texture2D[10];
		public static byte[][] Photosarray = new byte[10][];
		public static capture Mee;

		void Start ()
		{		Mee = this;
		

		}

		void Update ()
		{



		}

		/// <summary>
		/// Must run as a coroutine, because pixels are read after WaitForEndOfFrame. Example: a
		/// 1920x1080 screen gives a 1098x1080 texture read from x = 480.
		/// </summary>
		public IEnumerator Capturedata1 (bool Snap = false)
		{
				if (Count < 2) {
						Count++;
						print ("Count" + Count);
						tex [Count] = new Texture2D (Mathf.CeilToInt (Screen.width / 1.75f), Mathf.CeilToInt (Screen.height), TextureFormat.RGB24, false, false);
						yield return new WaitForEndOfFrame ();
						tex [Count].ReadPixels (new Rect (Screen.width / 4, 0, Screen.width / 1.75f, Screen.height), 0, 0);
						tex [Count].Apply ();
						Photosarray [Count] = tex [Count].EncodeToPNG ();

				}
		}

		/// <summary>
		/// Nulls every PNG slot and lets the next two captures happen.
		/// </summary>
		public void Resetcapture ()
		{
				for (int i=0; i<Photosarray.Length; i++) {
						Photosarray [i] = null;
				}
				Count = 0;
		}


}
