/*
 * Holds one chain link's object, prefab ids, widths, body and up to two hinges, and keeps the
 * scaled width in step with the object's scale.
 */
using UnityEngine;

[System.Serializable]
public class LinkInfo{

    public GameObject obj;
    public int prefabId = -1;
    public int prefabIdNext = -1;
    public int prefabIdPrev = -1;
    public float width, widthHalf;
    public float widthScaled, widthScaledHalf;
    public float leftBorder;
    public float rightBorder;
    public Rigidbody2D rb2D;
    public HingeJoint2D hingleJoint_1;
    public HingeJoint2D hingleJoint_2;

    public void updateScaleAndScaleProps(float sX, float sY){

        obj.transform.localScale = new Vector3(sX , sY, 1);

        // Width 2 with sX 1.5 gives widthScaled 3 and widthScaledHalf 1.5; sY does not change
        // either value.
        widthScaled     = width     * sX;
        widthScaledHalf = widthScaled / 2.0f;

    }

    public bool hingle1_IsActiveAndConnectedTo(Rigidbody2D rb2){
        return hingleJoint_1.enabled && (hingleJoint_1.connectedBody == rb2);
    }



    public bool hingle2_IsExistActiveAndConnectedTo(Rigidbody2D rb2){
        // Because of the null check, a link without a second joint returns false instead of
        // failing.
        return (hingleJoint_2 != null) && hingleJoint_2.enabled &&  (hingleJoint_2.connectedBody == rb2);
    }



}
