/*
 * At start, caches the little preference and then resets it to 0. It also copies
 * StartspawnPosition into the static spawnPosition of Die, DieExtras and BolaElectricaColision.
 * Whenever Player touches this object, world gravity is reset to (0,-10,0).
 */
using UnityEngine;

public class Normalize : MonoBehaviour
{
	public int little;
	public Vector3 StartspawnPosition;
	
    void Start () {
   		   Main ();
   		   Die.spawnPosition = StartspawnPosition;
   		   DieExtras.spawnPosition = StartspawnPosition;
   		   BolaElectricaColision.spawnPosition = StartspawnPosition;
    }
    
    void Main () {
    	little = PlayerPrefs.GetInt("little");
    	PlayerPrefs.SetInt("little", 0);}
    
    void OnCollisionEnter(Collision theCollision){
    	if(theCollision.gameObject.name == "Player"){
    		Physics.gravity = new Vector3 (0, -10, 0);
    	}}}
