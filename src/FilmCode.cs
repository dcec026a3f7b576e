/*
 * Plays a timed intro cutscene in the language stored in PlayerPrefs, then loads the "Inicio"
 * scene. Awake leaves only the first camera on, and Start, run as a coroutine, reads the language
 * flags and steps through one hard-coded timeline. That timeline switches the six cameras in
 * order, creates and later destroys caption prefabs, and sets the "FirstTime" key before leaving.
 * LanguageSelect writes the flags this script reads and checks the key it sets.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FilmCode : MonoBehaviour {

	/// <summary>
	/// Copied from PlayerPrefs in Main; a value of exactly 1 selects the matching branch of Start.
	/// </summary>
	public int English;
	public int Spanish;
	public int FirstTime;

	public GameObject CreatedBySpanish;
    public GameObject CreatedByEnglish;
	/// <summary>
	/// Caption prefabs used only by the Spanish branch, shown one at a time in index order; the
	/// Text0En to Text5En set below plays the same role in the English branch.
	/// </summary>
	public GameObject Text0;
	public GameObject Text1;
	public GameObject Text2;
	public GameObject Text3;
	public GameObject Text4;
	public GameObject Text5;
	
	public GameObject Text0En;
	public GameObject Text1En;
	public GameObject Text2En;
	public GameObject Text3En;
	public GameObject Text4En;
	public GameObject Text5En;
	
	/// <summary>
	/// Cameras handed over in order 1 to 6, with each switch turning the old one off before the new
	/// one on, so one camera renders at a time.
	/// </summary>
	public Camera Camera1;
	public Camera Camera2;
	public Camera Camera3;
	public Camera Camera4;
	public Camera Camera5;
	public Camera Camera6;
	
	/// <summary>
	/// A key never saved reads as 0, so before any language is chosen neither branch of Start runs.
	/// </summary>
	void Main(){
		English = PlayerPrefs.GetInt("English");
		Spanish = PlayerPrefs.GetInt("Spanish");
	}

	/// <summary>
	/// Awake runs before Start, so Camera1 is the only view from the first frame, including the 5
	/// seconds before the first switch.
	/// </summary>
	void Awake()
	{
	Camera1.enabled = true;
	Camera2.enabled = false;
	Camera3.enabled = false;
	Camera4.enabled = false;
	Camera5.enabled = false;
	Camera6.enabled = false;
	}

	// Use this for initialization
	IEnumerator Start () {
        Main ();
        // The screen stays on while the cutscene plays unattended.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Waits add up to 5 + 12 + 0.5 + 4 + 2 + 4 + 5 + 4 + 6 = 42.5 seconds before "Inicio"
        // loads.
        if (English == 1)
        {
            Instantiate(CreatedByEnglish, new Vector3(-77.5f, 0, 0), Quaternion.Euler(350, 180, 0));
            yield return new WaitForSeconds(5);
            Camera1.enabled = false;
            Camera2.enabled = true;
            yield return new WaitForSeconds(12);
            Camera2.enabled = false;
            Camera3.enabled = true;
            yield return new WaitForSeconds(0.5f);
            Instantiate(Text0En, new Vector3(0.5f, 0.5f, 0), Quaternion.identity);
            yield return new WaitForSeconds(4);
            // Instantiate names the copy after its prefab plus "(Clone)", so this lookup only
            // finds the caption if Text0En's prefab is named "Fase1Text1En"; otherwise it returns
            // null and the caption is not removed.
            GameObject TextPlanet0En = GameObject.Find("Fase1Text1En(Clone)");
            Destroy(TextPlanet0En);
            Instantiate(Text1En, new Vector3(0.5f, 0.5f, 0), Quaternion.identity);
            yield return new WaitForSeconds(2);
            GameObject TextPlanet1En = GameObject.Find("Fase1Text2En(Clone)");
            Destroy(TextPlanet1En);
            Camera3.enabled = false;
            Camera4.enabled = true;
            Instantiate(Text2En, new Vector3(0.5f, 0.5f, 0), Quaternion.identity);
            yield return new WaitForSeconds(4);
            GameObject TextPlanet2En = GameObject.Find("Fase2Text1En(Clone)");
            Destroy(TextPlanet2En);
            Instantiate(Text3En, new Vector3(0.5f, 0.5f, 0), Quaternion.identity);
            yield return new WaitForSeconds(5);
            GameObject TextPlanet3En = GameObject.Find("Fase2Text2En(Clone)");
            Destroy(TextPlanet3En);
            Camera4.enabled = false;
            Camera5.enabled = true;
            Instantiate(Text4En, new Vector3(0.5f, 0.5f, 0), Quaternion.identity);
            yield return new WaitForSeconds(4);
            GameObject TextPlanet4En = GameObject.Find("Fase3Text1En(Clone)");
            Destroy(TextPlanet4En);
            Camera5.enabled = false;
            Camera6.enabled = true;
            Instantiate(Text5En, new Vector3(0.5f, 0.5f, 0), Quaternion.identity);
            yield return new WaitForSeconds(6);
            // With this set to 1, later choices in LanguageSelect go to "Inicio" instead of
            // replaying "StartFilm".
            PlayerPrefs.SetInt("FirstTime", 1);
            Application.LoadLevel("Inicio");
        }

        // Same timeline and waits as the English branch, with the Spanish prefabs and the credit
        // placed at x = -78 instead of -77.5. If neither flag is 1, the coroutine ends with
        // Camera1 on and no scene change.
        if (Spanish == 1)
        {
            Instantiate(CreatedBySpanish, new Vector3(-78, 0, 0), Quaternion.Euler(350, 180, 0));
            yield return new WaitForSeconds(5);
            Camera1.enabled = false;
            Camera2.enabled = true;
            yield return new WaitForSeconds(12);
            Camera2.enabled = false;
            Camera3.enabled = true;
            yield return new WaitForSeconds(0.5f);
            Instantiate(Text0, new Vector3(0.5f, 0.5f, 0), Quaternion.identity);
            yield return new WaitForSeconds(4);
            GameObject TextPlanet0 = GameObject.Find("Fase1Text1(Clone)");
            Destroy(TextPlanet0);
            Instantiate(Text1, new Vector3(0.5f, 0.5f, 0), Quaternion.identity);
            yield return new WaitForSeconds(2);
            GameObject TextPlanet1 = GameObject.Find("Fase1Text2(Clone)");
            Destroy(TextPlanet1);
            Camera3.enabled = false;
            Camera4.enabled = true;
            Instantiate(Text2, new Vector3(0.5f, 0.5f, 0), Quaternion.identity);
            yield return new WaitForSeconds(4);
            GameObject TextPlanet2 = GameObject.Find("Fase2Text1(Clone)");
            Destroy(TextPlanet2);
            Instantiate(Text3, new Vector3(0.5f, 0.5f, 0), Quaternion.identity);
            yield return new WaitForSeconds(5);
            GameObject TextPlanet3 = GameObject.Find("Fase2Text2(Clone)");
            Destroy(TextPlanet3);
            Camera4.enabled = false;
            Camera5.enabled = true;
            Instantiate(Text4, new Vector3(0.5f, 0.5f, 0), Quaternion.identity);
            yield return new WaitForSeconds(4);
            GameObject TextPlanet4 = GameObject.Find("Fase3Text1(Clone)");
            Destroy(TextPlanet4);
            Camera5.enabled = false;
            Camera6.enabled = true;
            Instantiate(Text5, new Vector3(0.5f, 0.5f, 0), Quaternion.identity);
            yield return new WaitForSeconds(6);
            PlayerPrefs.SetInt("FirstTime", 1);
            Application.LoadLevel("Inicio");
        }
		
	}
}
