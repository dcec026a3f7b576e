/*
 * Builds a museum display once, when the scene loads. Awake reads eight saved-level flags and, for
 * each one, instantiates either the unknowObj placeholder (flag 0) or the prefabs of the
 * discovered objects (flag 1) at fixed slots. The lower row lies at x 0 to 50 in steps of 5, and
 * an upper row sits at x 0 and 5 near y 14. A flag value other than 0 or 1 leaves its slots empty.
 * Cup has no placeholder and appears only once SavedLevel40 is 1.
 */
using UnityEngine;

public class MuseumDiscovers : MonoBehaviour
{	
	/// <summary>
	/// Each field caches the completion flag of the scene whose number it carries. A missing key
	/// reads as 0, which means undiscovered.
	/// </summary>
	public int levelReached1;
	public int levelReached3;
	public int levelReached6;
	public int levelReached11;
	public int levelReached15;
	public int levelReached26;
	public int levelReached31;
	public int levelReached40;
	
	public GameObject unknowObj;
	public GameObject Suelo;
	public GameObject SueloTrampa;
	public GameObject SueloGravedad0;
	public GameObject SueloImpulso;
	public GameObject Caja;
	public GameObject CajaGravedad;
	public GameObject Goma;
	public GameObject Prohibido;
	public GameObject Turbo;
	public GameObject Cristal;
	public GameObject Canon;
	public GameObject Teleporter;
	public GameObject  Litleler;
	public GameObject  Cup;
	
	void Awake () {
		
		levelReached1 = PlayerPrefs.GetInt ("SavedLevel1"); 
		levelReached3 = PlayerPrefs.GetInt ("SavedLevel3"); 
		levelReached6 = PlayerPrefs.GetInt ("SavedLevel6"); 
		levelReached11 = PlayerPrefs.GetInt ("SavedLevel11"); 
		levelReached15 = PlayerPrefs.GetInt ("SavedLevel15"); 
		levelReached26 = PlayerPrefs.GetInt ("SavedLevel26"); 
		levelReached31 = PlayerPrefs.GetInt ("SavedLevel31"); 
		levelReached40 = PlayerPrefs.GetInt ("SavedLevel40"); 
		
 		// SavedLevel1 governs six slots at once: x 0, 5, 10, 20, 30 and 40. Placeholders are
 		// turned 180 degrees about Y and sit at y 7.4.
 		if (levelReached1 == 0){
		  Instantiate(unknowObj, new Vector3(0, 7.4f, 3.5f), Quaternion.Euler(0,180,0));
		  Instantiate(unknowObj, new Vector3(5, 7.4f, 3.5f), Quaternion.Euler(0,180,0));
		  Instantiate(unknowObj, new Vector3(10, 7.4f, 3.5f), Quaternion.Euler(0,180,0));
		  Instantiate(unknowObj, new Vector3(20, 7.4f, 3.5f), Quaternion.Euler(0,180,0));
		  Instantiate(unknowObj, new Vector3(30, 7.4f, 3.5f), Quaternion.Euler(0,180,0));
		  Instantiate(unknowObj, new Vector3(40, 7.4f, 3.5f), Quaternion.Euler(0,180,0));}

 		if (levelReached1 == 1){
		  // Flat floor-like prefabs are raised to y 8 and rotated by Euler(45,0,90) to stand up
		  // for display. Boxes, Goma and Canon keep their identity rotation at about y 7.4.
		  Instantiate(Suelo, new Vector3(0, 8, 3.5f), Quaternion.Euler(45,0,90));
		  Instantiate(SueloTrampa, new Vector3(5, 8, 3.5f), Quaternion.Euler(45,0,90));
		  Instantiate(SueloGravedad0, new Vector3(10, 8, 3.5f), Quaternion.Euler(45,0,90));
		  Instantiate(Caja, new Vector3(20, 7.4f, 3.5f), Quaternion.identity);
		  Instantiate(Goma, new Vector3(30, 7.4f, 3.5f), Quaternion.identity);
		  Instantiate(Canon, new Vector3(40, 7.2f, 3.5f), Quaternion.identity);}	
		  
		  
		// Slot x 25 completes the lower row between the Caja and Goma slots.
		if (levelReached3 == 0)
		  Instantiate(unknowObj, new Vector3(25, 7.4f, 3.5f), Quaternion.Euler(0,180,0));

 		if (levelReached3 == 1){
		  Instantiate(CajaGravedad, new Vector3(25, 7.4f, 3.5f), Quaternion.identity);}
		  
		  // The upper row at y 13.4 for placeholders or y 14 for prefabs holds Cristal at x 0
		  // (SavedLevel6) and Turbo at x 5 (SavedLevel11).
		  if (levelReached6 == 0){
		  Instantiate(unknowObj, new Vector3(0, 13.4f, 3.5f), Quaternion.Euler(0,180,0));}
			if (levelReached6 == 1){
		  Instantiate(Cristal, new Vector3(0, 14, 3.5f), Quaternion.Euler(45,0,90));}
		  
		  if (levelReached11 == 0){
		  Instantiate(unknowObj, new Vector3(5, 13.4f, 3.5f), Quaternion.Euler(0,180,0));}		  
		  if (levelReached11 == 1){
		  Instantiate(Turbo, new Vector3(5, 14, 3.5f), Quaternion.Euler(45,0,90));}
		   
		   // Teleporter at x 45 is placed slightly lower, at y 7, and keeps the 180-degree turn
		   // that the placeholder uses.
		   if (levelReached15 == 0){
		  Instantiate(unknowObj, new Vector3(45, 7.4f, 3.5f), Quaternion.Euler(0,180,0));}
		   if (levelReached15 == 1){
		  Instantiate(Teleporter, new Vector3(45, 7, 3.5f), Quaternion.Euler(0,180,0));}
		   
		   if (levelReached26 == 0){
		  Instantiate(unknowObj, new Vector3(15, 7.4f, 3.5f), Quaternion.Euler(0,180,0));}
		   if (levelReached26 == 1){
		  Instantiate(SueloImpulso, new Vector3(15, 8, 3.5f), Quaternion.Euler(45,0,90));}
		   
		   
		    // SavedLevel31 governs two slots, x 35 and x 50, which turn into Prohibido and
		    // Litleler when the flag is 1.
		    if (levelReached31 == 0){
		    Instantiate(unknowObj, new Vector3(35,7.4f, 3.5f), Quaternion.Euler(0,180,0));
		    Instantiate(unknowObj, new Vector3(50, 7.4f, 3.5f), Quaternion.Euler(0,180,0));}

		   if (levelReached31 == 1){
		  Instantiate(Prohibido, new Vector3(35, 8, 3.5f), Quaternion.identity);
		  Instantiate(Litleler, new Vector3(50, 7, 3.5f), Quaternion.Euler(0,180,0));}
		  
		   // Cup goes well below the rows, at y 0.8 and z 4.0.
		   if (levelReached40 == 1){
		  Instantiate(Cup, new Vector3(0, 0.8f, 4.0f), Quaternion.identity);}
		 }
 	}
