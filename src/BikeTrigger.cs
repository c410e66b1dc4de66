/*
 * Reacts to 2D trigger contacts on a bike track. A bomb shape explodes the bike when either wheel
 * touches it, spawns a fire effect and removes its parent. Other triggers respond only to the bike
 * body collider: they either store a respawn point in shared game or opponent state, or count a
 * star.
 */
using UnityEngine;


public class BikeTrigger : MonoBehaviour {

	public enum triggerType{
		isSavePoint,
		isStar
	}
	
	private Component aaaC;
	public Renderer savePointLight;
	public Material savepointMat;

	public triggerType Type;

	public Texture2D tex_greenPattern;
	public Renderer rend_pattern;

	void Awake(){
		// Cached once so a trigger hit can recolor the light without fetching the material again.
		savepointMat = savePointLight.material;
	}

	void OnTriggerEnter2D(Collider2D col){
		// Checked by object name before Type, so a bomb never acts as a save point or star.
		if (gameObject.name == "BombShape") {
			if (col.gameObject.name == "coll_front_wheel" || col.gameObject.name == "coll_rear_wheel") {
				RBike.obj.Exploid ();
				GameObject bombExplo = Instantiate(Resources.Load ("FireExplosion")) as GameObject;
				bombExplo.transform.position = transform.parent.position;
				Destroy(transform.parent.gameObject);
				if(SoundManager.obj){
					SoundManager.obj.PlaySource2Clip(7,0);
				}
			}
			return;
		}
		if(col.gameObject.name == "BikeCollisionBody")
		{
			Debug.Log("bike collision...");
			if(Type == triggerType.isSavePoint)
			{

				if(Menu_BikeMaster.IsMultiPlayer){

					// The player's own bike in multiplayer marks the point and returns early.
					// Because of that, the log, effect and sound below run only for the opponent
					// or in single player.
					if(col.tag != "Opponent"){
						savepointMat.color = Color.green;
						rend_pattern.material.mainTexture = tex_greenPattern;

						RBike.obj.SafePointPos_MultiPlayer = transform.position;
						return;
					}
					if(Menu_BikeMaster.Is_Ai && col.tag == "Opponent" ){
						RBikeOpponent.Instance.Safepoint_op = new Vector3(transform.position.x,transform.position.y,-0.03364044f);
					}

				}else{
					// The z value is fixed, not taken from the trigger's position.
					GameController.savepoint = new Vector3(transform.position.x,transform.position.y,-0.03364044f);
				}
				Debug.Log("savepoint "+GameController.savepoint);

				if(savePointLight)
				{
					savepointMat.color = Color.green;
					rend_pattern.material.mainTexture = tex_greenPattern;

					GameEffectsControler.instance.savePointEffect.transform.position = transform.position + new Vector3(0,-3,0);
					GameEffectsControler.instance.savePointEffect.Play();

					if(SoundManager.obj && ! Menu_BikeMaster.IsMultiPlayer){
						SoundManager.obj.PlaySource2Clip(6,0);
					}
				}
			}
			else if(Type == triggerType.isStar)
			{
				Destroy(transform.parent.gameObject);
				GameController.StarsCollected++;
				
			}
		}

	}
	
}
