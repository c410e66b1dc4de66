using UnityEngine;

/// <summary>
/// After a six-second grace period, the first collision plays a shared sound, may push the body,
/// and schedules this object's destruction.
/// </summary>
public class obj_desturb : MonoBehaviour {
	private Rigidbody2D myrigd;
	private bool candestroy=true;
	public bool MoveIndirection=true;
	int[] forcess={-500 , 500 , 300 , -300 , -600 , -700};
	public static bool playingSound=false;
	void Start () {
		candestroy=false;
		playingSound=false;
		if(transform.parent.name.Contains("circlefall")){
			myrigd=gameObject.GetComponent<Rigidbody2D>();
		}else{
			myrigd=transform.parent.gameObject.GetComponent<Rigidbody2D>();
		}
		Invoke("makeenable",6f);
	}
	void makeenable(){
		candestroy=true;
	}
	void playnextsnd(){
		playingSound=false;
	}
	void OnCollisionEnter2D(Collision2D col){
		if(candestroy && gameObject){
			if(SoundManager.obj && !playingSound){
				SoundManager.obj.PlaySource2Clip(8,0);
				Invoke("playnextsnd",0.5f);
			}
			// This flag is static, so only one sound plays at a time across all instances, and it
			// clears only when some instance's playnextsnd runs.
			playingSound=true;
			if(!MoveIndirection){
				// Random.Range with ints excludes the top value, so index is 1 to 4 and index2 is
				// 1 or 2. For example, 3 and 2 give a force of (-450, 600) under a circlefall
				// parent.
				int index=Random.Range(1,5);
				int index2=Random.Range(1,3);
				if(transform.parent.name.Contains("circlefall")){
					myrigd.AddForce(new Vector2(forcess[index]*1.5f , forcess[index2]*2));
				}else{
					myrigd.AddForce(new Vector2(forcess[index] , forcess[index2]));
				}
			}
			if(transform.parent.name.Contains("circlefall")){
				Destroy (gameObject , 8f);
			}else{
				Destroy (gameObject , 0.5f);
			}
			candestroy=false;
		}
	}
}
