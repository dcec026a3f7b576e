/*
 * Pushes its Rigidbody by 1.6 along positive X every physics step.
 */
using UnityEngine;

public class MosterMove : MonoBehaviour
{
	    	        void FixedUpdate() {
        GetComponent <Rigidbody>().AddForce (1.6f,0,0); }
    }
