/*
 * Each physics step, the arrow keys push the Rigidbody with a force of 5 along X or Z, and
 * opposite keys cancel out. Hitting an object named Goma, Colchoneta or ColchonetaMove vibrates
 * the handheld device when the VibrateUtility preference is 1.
 */
using UnityEngine;

public class MovementPC : MonoBehaviour
{
    public int VibrateUtility = 1;
    	 
    void FixedUpdate() {
    	 	// This read overwrites the field's default of 1 on every step. A missing key reads as
    	 	// 0, which turns vibration off.
    	 	VibrateUtility = PlayerPrefs.GetInt("VibrateUtility");	
        if(	Input.GetKey("up")) 
        GetComponent<Rigidbody>().AddForce(0,0,5); 
        if(Input.GetKey("down")) 
        GetComponent<Rigidbody>().AddForce(0,0,-5); 
        if(Input.GetKey("left")) 
        GetComponent<Rigidbody>().AddForce(-5,0,0); 
        if(Input.GetKey("right")) 
        GetComponent<Rigidbody>().AddForce(5,0,0); 
 }
 
   void OnCollisionEnter(Collision theCollision){
    if (theCollision.gameObject.name == "Goma" && VibrateUtility == 1)
    	Handheld.Vibrate();
    if (theCollision.gameObject.name == "Colchoneta" && VibrateUtility == 1)
    	Handheld.Vibrate();
    if (theCollision.gameObject.name == "ColchonetaMove" && VibrateUtility == 1)
    	Handheld.Vibrate();
    }
}
