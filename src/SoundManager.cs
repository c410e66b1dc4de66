/*
 * Central audio hub reached through the static obj reference. Background music plays on
 * MUSICSOURCE, and effects play on four separate sources, each with its own clip array chosen by
 * index. Two static flags record whether music and effects are muted. The enable and disable
 * methods set these flags and toggle the sources, and the play methods check them before starting
 * anything.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	/// <summary>
	/// PlayBgM uses index 0 and PlayBgM2 uses index 1, here and in bg_music_clip.
	/// </summary>
	public AudioSource[] MUSICSOURCE;
	public AudioClip[] bg_music_clip;

	public static bool ismutemusic = false;
	public static bool ismutesound = false;

	public static SoundManager obj;

	public float bgMusicDelay;
	public AudioSource SORUCE1;
	public AudioSource SOURCE2;
	public AudioSource SOURCE3;
	public AudioSource SOURCE4;

	public AudioClip[] source1clips = new AudioClip[]{};
	public AudioClip[] source2clips = new AudioClip[]{};
	public AudioClip[] source3clips = new AudioClip[]{};
	public AudioClip[] source4clips = new AudioClip[]{};

	public bool PlayMusicDefault = true;
	public bool PlayMusicLoop = true;
	public delegate void musicStatus ();
	public static event musicStatus musicStatusEvent;

	// Use this for initialization
	void  Awake (){
		obj = this;
		// The stored music setting is only printed here; ismutemusic alone gates PlayBgM.
		var isMusicMute = PlayerPrefManager.getIntVal(PlayerPrefManager.musicKEY,1);

		print(" ismutemusic"+ismutemusic+" musicStats"+isMusicMute);
		if (PlayMusicDefault) {
			PlayBgM (PlayMusicLoop,bgMusicDelay);
		}
	}
	
	
	public void EnableSounds ()
	{
		ismutesound = false;
		// Each source is skipped when unassigned, so a scene may wire up fewer than four.
		if (SORUCE1) {
			SORUCE1.enabled = true;

		}
		if (SOURCE2) {
			SOURCE2.enabled = true;
			
		}
		if (SOURCE3) {
			SOURCE3.enabled = true;
			
		}
		if (SOURCE4) {
			SOURCE4.enabled = true;
			
		}	
		if (SORUCE1) {
			SORUCE1.mute = false;
			
		}
		if (SOURCE2) {
			SOURCE2.mute = false;
			
		}
		if (SOURCE3) {
			SOURCE3.mute = false;
			
		}
		if (SOURCE4) {
			SOURCE4.mute = false;
			
		}		
	}
	
	public void DisableSounds ()
	{
		ismutesound = true;
		// Disabling each source, not just muting it, stops playback until EnableSounds runs.
		if (SORUCE1) {
			SORUCE1.enabled = false;
			
		}
		
		if (SOURCE2) {
			SOURCE2.enabled = false;
			
		}
		if (SOURCE3) {
			SOURCE3.enabled = false;
			
		}
		if (SOURCE4) {
			SOURCE4.enabled = false;
			
		}		
		if (SORUCE1) {
			SORUCE1.mute = true;
			
		}
		
		if (SOURCE2) {
			SOURCE2.mute = true;
			
		}
		if (SOURCE3) {
			SOURCE3.mute = true;
			
		}
		if (SOURCE4) {
			SOURCE4.mute = true;
			
		}		
	}
	public void EnableMusic ()
	{
		for (int i = 0; i < MUSICSOURCE.Length; i++) {
			MUSICSOURCE [i].enabled = true;
			MUSICSOURCE [i].mute = false;
		}
		ismutemusic = false;
		// Called after the flag is cleared, since PlayBgM does nothing while music is muted;
		// restarts the main track looping with no delay.
		PlayBgM (true);
		print ("EnableMusic");
	}
	
	public void DisableMusic (){
		print ("DisableMusic");
		ismutemusic = true;
		for (int i = 0; i < MUSICSOURCE.Length; i++) {
			MUSICSOURCE [i].enabled = false;
			MUSICSOURCE [i].mute = true;
		}
	}
	
	public void PlayBgM (bool sloop, float _delay = 0)
	{
		if (!ismutemusic) {
			MUSICSOURCE[0].clip = bg_music_clip [0];
			MUSICSOURCE [0].loop = sloop;
			MUSICSOURCE [0].GetComponent<AudioSource> ().PlayDelayed (_delay);
		}
	}
	public void PlayBgM2 (bool sloop, float _delay = 0)
	{
		if (!ismutemusic) {
			MUSICSOURCE[1].clip = bg_music_clip [1];
			MUSICSOURCE [1].loop = sloop;
			MUSICSOURCE [1].GetComponent<AudioSource> ().PlayDelayed (_delay);
		}
	}
	public void StopBgM ()
	{
		if (!ismutemusic) {
			MUSICSOURCE [0].Stop ();	
		}
	}
	
	
	
	public void PlaySource1Clip(int clipindex,float delay = 0){
		// Out-of-range indexes are ignored: with three clips, index 3 returns here.
		if(clipindex>=source1clips.Length)
			return;
		if (!ismutesound) {
		
			SORUCE1.clip = source1clips [clipindex];
			SORUCE1.PlayDelayed (delay);
		}
	}
	public void PlaySource2Clip (int clipindex, float delay)
	{
		if(clipindex>source2clips.Length)
			return;
		// The second bounds test catches clipindex equal to Length, which the first lets through.
		// For example, with seven clips, index 7 passes above but stops here. An unassigned
		// SOURCE2 is also skipped.
		if (!ismutesound && SOURCE2 != null && clipindex < source2clips.Length) {
			SOURCE2.clip = source2clips [clipindex];
			SOURCE2.PlayDelayed (delay);
		}
	}
	
	public void PlaySource3Clip(int clipindex,float delay,string Empty=" no char sound"){
		if(clipindex>=source3clips.Length)
			return;
		if (!ismutesound) {
			SOURCE3.clip = source3clips [clipindex];
			SOURCE3.PlayDelayed (delay);
		}
	}
	
	public void PlaySource4Clip (int clipindex, float delay)
	{
		if(clipindex>=source4clips.Length)
			return;		
		// A clip already playing on SOURCE4 is not replaced; playBikeSound interrupts it instead
		// and sets looping.
		if (!ismutesound && SOURCE4 != null && !SOURCE4.isPlaying) {
			SOURCE4.clip = source4clips [clipindex];
			SOURCE4.PlayDelayed (delay);
		}
	}
	public void playBikeVolume(float Vol_sound=0.5f){
		if(!ismutesound){
			SOURCE4.volume = Vol_sound;
		}
	}
	public void playBikeSound (int clipindex, float _delay, bool isloop)
	{
		if(clipindex>source4clips.Length)
			return;		
		if (!ismutesound) {
			print("clip index :"+clipindex + " : "+source4clips.Length);
			if (clipindex < source4clips.Length) {
				SOURCE4.clip = source4clips [clipindex];
				SOURCE4.loop = isloop;
				SOURCE4.PlayDelayed (_delay);
			}
		}
	}
	public void setPitch(float _pitch)
	{
		// Applied even while effects are muted, unlike the volume and play calls.
		SOURCE4.pitch = _pitch;
	}
	public void stopBikeSound ()
	{
		if (!ismutesound) {
			SOURCE4.Stop ();
		}
	}
	public void StopSource2 ()
	{
		if (!ismutesound) {
			SOURCE2.Stop ();
		}
	}
	public bool IsSource2Playing (){
		return SOURCE2.isPlaying;	
	}
}
