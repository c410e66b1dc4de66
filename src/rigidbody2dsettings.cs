/*
 * Serializable 2D body settings; the break-distance defaults pair 3 with its square, 9.
 */
using UnityEngine;

[System.Serializable]
public class RigidBody2DSettings{

    public float linearDrag;
    public float mass = 1.0f;
    public float angularDrag = 0.05f;
    public float grav = 1.0f;

    public float breakDistance      = 3.0f;
    public float breakDistanceSqrt  = 9.0f;


	
}
