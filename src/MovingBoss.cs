/*
 * Pushes its Rigidbody by 800 along negative Z every physics step.
 */
using UnityEngine;

public class MovingBoss : MonoBehaviour
{
         void FixedUpdate() {
         	GetComponent<Rigidbody>().AddForce(0,0,-800); }
}
