/*
 * Pushes its Rigidbody upward by 30 along Y every physics step.
 */
using UnityEngine;

public class MovingBoss1 : MonoBehaviour
{
	        void FixedUpdate() {
        GetComponent <Rigidbody>().AddForce (0,30,0); }
}
