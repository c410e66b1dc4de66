/*
 * Fires five arrows one after another in an endless loop. Start records each arrow's position;
 * ArrowShots slides arrows 0 to 4 left by 25 units over one second each, waiting mf_arrowInterval
 * between launches; EquipArrow then snaps every arrow back and restarts the sequence.
 */
using UnityEngine;
using System.Collections;

public class ArrowSpikes : MonoBehaviour 
{
    /// <summary>
    /// holds array of arrows
    /// </summary>
    public GameObject[] mg_arrowArray;
    /// <summary>
    /// holds time delay for arrow spikes
    /// </summary>
    public float mf_arrowInterval;
    /// <summary>
    /// holds posi of arrows
    /// </summary>
    public Vector3[] mv_arrowPosi;
    #region Start
    void Start()
    {
        // Index i holds arrow i's start position, so EquipArrow can return each arrow to it.
        mv_arrowPosi = new Vector3[mg_arrowArray.Length];
        for (int i = 0; i < mv_arrowPosi.Length; i++)
        {
            mv_arrowPosi[i] = mg_arrowArray[i].transform.position;
        }
        StartCoroutine(ArrowShots(mf_arrowInterval));
    }
    #endregion

    #region Method_To_Throw_ArrowSpinkes
    /// <summary>
    /// Needs at least five arrows, and extra arrows are reset but never moved; a 2 s interval gives
    /// a 10 s cycle.
    /// </summary>
    IEnumerator ArrowShots(float _delay)
    {
        iTween.MoveAdd(mg_arrowArray[0], iTween.Hash("x", -25, "time", 1));
        yield return new WaitForSeconds(_delay);
        iTween.MoveAdd(mg_arrowArray[1], iTween.Hash("x", -25, "time", 1));
        yield return new WaitForSeconds(_delay);
        iTween.MoveAdd(mg_arrowArray[2], iTween.Hash("x", -25, "time", 1));
        yield return new WaitForSeconds(_delay);
        iTween.MoveAdd(mg_arrowArray[3], iTween.Hash("x", -25, "time", 1));
        yield return new WaitForSeconds(_delay);
        iTween.MoveAdd(mg_arrowArray[4], iTween.Hash("x", -25, "time", 1));
        yield return new WaitForSeconds(_delay);
        EquipArrow();
    }
    #endregion

    #region Method_To_Resapwn_Arrowspkies
    void EquipArrow()
    { 
        for (int i = 0; i < mg_arrowArray.Length; i++)
        {
            mg_arrowArray[i].transform.position = mv_arrowPosi[i];
        }
        // Starts a new coroutine each cycle, so the loop runs until the object is disabled or
        // destroyed.
        StartCoroutine(ArrowShots(mf_arrowInterval));
    }
    #endregion
}
