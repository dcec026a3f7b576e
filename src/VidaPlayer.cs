using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class VidaPlayer : MonoBehaviour
{
  /// <summary>
  /// Start clears the shared flags and gives the player 15 lives each time the scene loads,
  /// including the reload after death.
  /// </summary>
  public virtual void Start()
  {
    Main();
    // indicamos que el player inicialmente no sufrido daño
    PlayerPrefs.SetInt("Damaged", 0);
    // indicamos que el player inicialmente no está realizando la secuencia de parpadeo
    PlayerPrefs.SetInt("blink", 0);
    // inicializamos las vidas del player y actualizamos su valor en el registro
    this.Plives = 15;
    // BolaDamage and FallBoss read and lower this stored value, so they start from 15.
    PlayerPrefs.SetInt("Plives", this.Plives);
  }

  /// <summary>
  /// Lives and blink are read from PlayerPrefs on every physics step; blink 1 hides the player and
  /// 0 shows it, which produces the flashing set by BolaDamage and FallBoss.
  /// </summary>
  public virtual void FixedUpdate()
  {
    // buscamos actualizar los valores de las variables con su valor que se encuentra en el registro
    this.Plives = PlayerPrefs.GetInt("Plives");
    this.blink = PlayerPrefs.GetInt("blink");
    // utilizado por el BolaDamage.cs para hacer parpadear al player si ha recibido un impacto
    if (this.blink == 0) GetComponent<Renderer>().enabled = true;
    if (this.blink == 1) GetComponent<Renderer>().enabled = false;
    // cuando se te acaban las vidas
    if (this.Plives == 0)
    {
      // activamos el efecto
      GetComponent<ParticleEmitter>().enabled = true;
      // evitamos que siga colisionando
      GetComponent<Collider>().isTrigger = true;
      // bloqueamos para que no se mueva
      GetComponent<Rigidbody>().isKinematic = true;
      // hacemos el efecto de zoom
      Camera.main.fieldOfView = 20;
      // mostramos el player junto con el efecto
      GetComponent<Renderer>().enabled = true;
      // gestionamos el fin de la partida
      StartCoroutine(AreDead());
    }
  }

  public virtual void OnGUI()
  {
    // caja para el panel del player
    GUI.Box(new Rect(Screen.width / 9.5f, Screen.height / 200.0f, Screen.width / 1.4f, Screen.height / 16.0f), string.Empty);
    // mostramos si es en español o inglés
    if (this.English == 1) GUI.Box(new Rect(Screen.width / 9.2f, Screen.height / 120.0f, Screen.width / 13.5f, Screen.height / 19.0f), "You:");
    // Only the label whose language flag is 1 is drawn; if neither flag is set, the label is left
    // out.
    if (this.Spanish == 1) GUI.Box(new Rect(Screen.width / 9.2f, Screen.height / 120.0f, Screen.width / 13.5f, Screen.height / 19.0f), "Tu:");
    // número de corazones que aparecerán en el panel
    if (this.Plives > 0) GUI.Box(new Rect(Screen.width / 5.4f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    // Hearts move right as the divisor shrinks; on a 900-wide screen the first heart starts at 900
    // / 5.4 ≈ 167 pixels and the second at 900 / 4.45 ≈ 202 pixels.
    if (this.Plives > 1) GUI.Box(new Rect(Screen.width / 4.45f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 2) GUI.Box(new Rect(Screen.width / 3.8f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 3) GUI.Box(new Rect(Screen.width / 3.32f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 4) GUI.Box(new Rect(Screen.width / 2.93f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 5) GUI.Box(new Rect(Screen.width / 2.625f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 6) GUI.Box(new Rect(Screen.width / 2.391f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 7) GUI.Box(new Rect(Screen.width / 2.185f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 8) GUI.Box(new Rect(Screen.width / 2.005f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 9) GUI.Box(new Rect(Screen.width / 1.853f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 10) GUI.Box(new Rect(Screen.width / 1.725f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 11) GUI.Box(new Rect(Screen.width / 1.618f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 12) GUI.Box(new Rect(Screen.width / 1.523f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 13) GUI.Box(new Rect(Screen.width / 1.438f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 14) GUI.Box(new Rect(Screen.width / 1.362f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.Plives > 15) GUI.Box(new Rect(Screen.width / 1.288f, Screen.height / 120.0f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
  }

  /// <summary>
  /// While lives are 0 this is started on every physics step; the first run to finish, 3.9 seconds
  /// later, reloads Level30, and Start then restores 15 lives.
  /// </summary>
  public virtual IEnumerator AreDead()
  {
    GetComponent<Renderer>().enabled = true;
    yield return new WaitForSeconds(3.9f);
    Application.LoadLevel("Level30");
  }

  /// <summary>
  /// The language flags are read here for the label above the hearts.
  /// </summary>
  public virtual void Main()
  {
    // declaramos e incializamos la variable que controlas el idioma del nivel y el personaje
    this.English = PlayerPrefs.GetInt("English");
    this.Spanish = PlayerPrefs.GetInt("Spanish");
  }

  public int Plives;

  public int Damaged;

  public Texture2D corazon;

  public int English;

  public int Spanish;

  public int blink;
}
