/*
 * Pushes its Rigidbody by 1.6 along negative Z every physics step.
 */
using UnityEngine;

public class MonsterMove1 : MonoBehaviour
{
	    void FixedUpdate() {
        GetComponent<Rigidbody>().AddForce(0,0,-1.6f); }
    }
