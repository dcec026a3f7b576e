using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class BossCollision : MonoBehaviour
{
  /// <summary>
  /// collided true means the boss can be hit; it is false only during the two seconds after a hit.
  /// </summary>
  public BossCollision()
  {
    this.rot = Quaternion.identity;
    this.collided = true;
  }

  /// <summary>
  /// Lives are reset to 5 at every scene load, replacing any stored value; the platform is created
  /// at pos ten seconds later.
  /// </summary>
  public virtual IEnumerator Start()
  {
    Main();
    // inicializamos las vidas del boss en 5
    this.lives = 5;
    PlayerPrefs.SetInt("lives", this.lives);
    yield return new WaitForSeconds(10);
    UnityEngine.Object.Instantiate(this.plataforma, this.pos, this.rot);
  }

  /// <summary>
  /// The last hit leaves lives at 0 with collided false, so this stop sequence runs once; setting
  /// collided back to true keeps it from repeating.
  /// </summary>
  public virtual void Update()
  {
    // si la variable existe, actualizamos el valor, en caso contrario lo mantenemos en 5
    if (PlayerPrefs.HasKey("lives")) this.lives = PlayerPrefs.GetInt("lives");
    // si el Boss pierde todas las vidas y ha recibido daño
    if (this.lives == 0 && !this.collided)
    {
      // forzamos a que el motor se detenga
      HingeJoint motor = (UnityEngine.HingeJoint)GameObject.Find("JefeFinal").GetComponent(typeof(HingeJoint));
      // JointMotor is a struct, so the changed copy must be assigned back to the joint for the new
      // speed to apply.
      JointMotor ajust = motor.motor;
      ajust.targetVelocity = 0;
      motor.motor = ajust;
      // desactivamos la animación de la plataforma
      GetComponent<Animation>().Stop();
      // activamos el efecto
      GetComponent<ParticleEmitter>().enabled = true;
      // lanzamos el sonido sin loop
      GetComponent<AudioSource>().Play();
      // indicamos que no debe recibir daño
      this.collided = true;
    }
  }

  /// <summary>
  /// This runs on every physics step of contact, but collided blocks further hits for two seconds,
  /// so steady contact costs one life every two seconds.
  /// </summary>
  public virtual IEnumerator OnCollisionStay(Collision theCollision)
  {
    // actualizamos el valor de las vidas
    this.lives = PlayerPrefs.GetInt("lives");
    // With no lives left, contact freezes the player, shows the message after 4 seconds, and 4
    // seconds later saves SavedLevel30 and loads Credits.
    if (theCollision.gameObject.name == "Player" && this.collided)
      // comprobamos que aún existen vidas suficientes
      if (this.lives > 0)
      {
        // restamos una vida
        this.lives--;
        // actualizamos el valor de las vidas
        PlayerPrefs.SetInt("lives", this.lives);
        // aplicamos fuerza al player
        theCollision.rigidbody.AddForce(this.xSpeed, this.ySpeed, this.zSpeed);
        // indicamos que recibimos daño
        this.collided = false;
        // esperamos que el sistema este estable
        yield return new WaitForSeconds(2);
        // indicamos que podemos volver a recibir daño
        this.collided = true;
      }
      else if (this.lives == 0)
      {
        // si no quedan vidas, se bloquea el movimiento
        GameObject player = GameObject.Find("Player");
        player.GetComponent<Rigidbody>().isKinematic = true;
        this.collided = false;
        // esperamos a que el sistema se estable
        yield return new WaitForSeconds(4);
        // mostramos el mensaje de fin de juego
        this.showmessage = true;
        // esperamos algún segundo más
        yield return new WaitForSeconds(4);
        // indicamos que ya hemos completado el juego
        PlayerPrefs.SetInt("SavedLevel30", 1);
        // cargamos la pantalla de créditos
        Application.LoadLevel("Credits");
      }
  }

  public virtual void OnGUI()
  {
    // Sizes are fractions of the screen, so the panel scales with resolution; on a 1920-wide
    // screen the box starts at 1920 / 9.5 ≈ 202 pixels.
    GUI.Box(new Rect(Screen.width / 9.5f, Screen.height / 14.0f, Screen.width / 3.6f, Screen.height / 16.0f), string.Empty);
    GUI.Box(new Rect(Screen.width / 9.2f, Screen.height / 13.3f, Screen.width / 13.5f, Screen.height / 19.0f), "Astrick:");
    // si es español y ha derrotado a Atrick
    if (this.Spanish == 1 && this.showmessage) GUI.Box(new Rect(300, 64, 500, 64), "Enhorabuena, has derrotado a Astrick.");
    // si es ingles y ha derrotado a Atrick
    if (this.English == 1 && this.showmessage) GUI.Box(new Rect(300, 64, 500, 64), "Congratulations, you ahve defeated Astrick.");
    // número de corazones que aparecerán en el panel
    if (this.lives > 0) GUI.Box(new Rect(Screen.width / 5.4f, Screen.height / 13.3f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    // One heart is drawn per remaining life, up to five, from left to right, each 1/30 of the
    // screen wide.
    if (this.lives > 1) GUI.Box(new Rect(Screen.width / 4.45f, Screen.height / 13.3f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.lives > 2) GUI.Box(new Rect(Screen.width / 3.8f, Screen.height / 13.3f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.lives > 3) GUI.Box(new Rect(Screen.width / 3.32f, Screen.height / 13.3f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
    if (this.lives > 4) GUI.Box(new Rect(Screen.width / 2.93f, Screen.height / 13.3f, Screen.width / 30.0f, Screen.height / 19.0f), this.corazon, GUIStyle.none);
  }

  public virtual void Main()
  {
    // idioma
    this.English = PlayerPrefs.GetInt("English");
    // If neither language flag is 1, no end message is drawn.
    this.Spanish = PlayerPrefs.GetInt("Spanish");
  }

  public GameObject plataforma;

  public int English;

  public int Spanish;

  public Vector3 pos;

  public Quaternion rot;

  public float xSpeed;

  public float ySpeed;

  public float zSpeed;

  public int lives;

  public Texture2D corazon;

  public bool collided;

  public bool showmessage;
}
