/*
 * Lets a held left mouse button cut chain links. Each frame it casts a 2D ray from the last cursor
 * point to the current one, passes any hit object to Chain.CutMe, and draws that segment with the
 * LineRenderer.
 */
using UnityEngine;

public class CutMouse : MonoBehaviour
{
    private bool cutOn;
    private Vector3 oldMouse;
    private	Vector3 currentMouse;
    private LineRenderer line;

    // Use this for initialization
    void Start(){
        line = GetComponent<LineRenderer>();
    }
    
    private void Update(){
        if (Input.GetMouseButtonDown(0)){
            cutOn = true;
            // The Vector2 cast sets z to 0, which keeps the points on the 2D physics plane.
            oldMouse = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }

        if (Input.GetMouseButtonUp(0)){
            cutOn = false;
        }
        
        if(cutOn){
            currentMouse = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Ray2D ray = new Ray2D(oldMouse, currentMouse - oldMouse);
            RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction, (currentMouse - oldMouse).magnitude);
            if (hit.collider != null)
                Chain.CutMe(hit.collider.gameObject);
        }
        
        line.SetPosition(0, currentMouse);
        line.SetPosition(1, oldMouse);
        
        oldMouse = currentMouse;
    }
}
