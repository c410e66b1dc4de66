/*
 * Starts an endless ping-pong iTween on its GameObject at Start. The tween either moves the object
 * by Value along one axis or rotates it toward Value on that axis. The names of the axis and ease
 * enums are passed as strings to iTween, so they must match iTween's own parameter names.
 */
using System;
using System.Collections;
using UnityEngine;

public class AnimObject : MonoBehaviour
{

    [Serializable]
    public class MovingType
    {
    }

    public AnimObject.AnimType _animationType;
    public AnimObject.Direction direction;
    public AnimObject.easeType _easeType;
    public float Value;
    public float _time;
    public float _delay;
    string DirStr;
    
    void Start()
    {
        DirStr = direction.ToString();
        if(_animationType == AnimType.movement)
            LoopMove();
        else if(_animationType == AnimType.rotation)
            LoopRotation();
    }
    void LoopMove()
    {
        Hashtable parameters = new Hashtable();
        // DirStr is the axis name used as the hash key. For example, direction y with Value 2
        // moves the object 2 units up and back, repeating.
        parameters.Add(DirStr, Value);
        parameters.Add("time", _time);
        parameters.Add("loopType", iTween.LoopType.pingPong);
        parameters.Add("delay", _delay);
        parameters.Add("easeType", _easeType.ToString());
        iTween.MoveBy(gameObject, parameters);
    }
    void LoopRotation()
    {
        Hashtable parameters = new Hashtable();
        parameters.Add(DirStr, Value);
        parameters.Add("time", _time);
        parameters.Add("loopType", iTween.LoopType.pingPong);
        parameters.Add("delay", _delay);
        parameters.Add("easeType", _easeType.ToString());
        // With RotateTo, Value is an absolute target angle in degrees on that axis. The object
        // swings between its starting rotation and that angle.
        iTween.RotateTo(gameObject, parameters);
    }

   public enum AnimType
    {
        rotation, movement
    }
    public enum Direction
    {
        x, y, z
    }
    /// <summary>
    /// Member names are passed to iTween as text, so each must spell an iTween ease type exactly.
    /// </summary>
    public enum easeType
    {
        linear = 0,
        easeInOutSine
    }

   
}
