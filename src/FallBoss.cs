using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class FallBoss : MonoBehaviour
{
  public virtual void Update()
  {
    if (PlayerPrefs.HasKey("Plives")) this.Plives = PlayerPrefs.GetInt("Plives");
  }

  /// <summary>
  /// Every contact costs a life, because Damaged is set here but not checked first; this object
  /// stays in the scene.
  /// </summary>
  public virtual IEnumerator OnCollisionEnter(Collision theCollision)
  {
    if (theCollision.gameObject.name == "Player")
    {
      // indicamos al Player que está ese frame recibiendo daño
      PlayerPrefs.SetInt("Damaged", 1);
      // restamos la vida al player y actualizamos su valor en el registro
      this.Plives--;
      PlayerPrefs.SetInt("Plives", this.Plives);
      // movemos el player a la posición inicial
      theCollision.rigidbody.isKinematic = true;
      // The player is frozen while it is moved to spawnPosition and given back to physics 0.1
      // seconds later.
      theCollision.transform.position = this.spawnPosition;
      yield return new WaitForSeconds(0.1f);
      theCollision.rigidbody.isKinematic = false;
      // comenzamos la secuencia de parpadeo
      PlayerPrefs.SetInt("blink", 1);
      // Six on/off pairs of 0.2 seconds give 2.4 seconds of blinking, which VidaPlayer shows;
      // Damaged goes back to 0 only after that.
      yield return new WaitForSeconds(0.2f);
      PlayerPrefs.SetInt("blink", 0);
      yield return new WaitForSeconds(0.2f);
      PlayerPrefs.SetInt("blink", 1);
      yield return new WaitForSeconds(0.2f);
      PlayerPrefs.SetInt("blink", 0);
      yield return new WaitForSeconds(0.2f);
      PlayerPrefs.SetInt("blink", 1);
      yield return new WaitForSeconds(0.2f);
      PlayerPrefs.SetInt("blink", 0);
      yield return new WaitForSeconds(0.2f);
      PlayerPrefs.SetInt("blink", 1);
      yield return new WaitForSeconds(0.2f);
      PlayerPrefs.SetInt("blink", 0);
      yield return new WaitForSeconds(0.2f);
      PlayerPrefs.SetInt("blink", 1);
      yield return new WaitForSeconds(0.2f);
      PlayerPrefs.SetInt("blink", 0);
      yield return new WaitForSeconds(0.2f);
      PlayerPrefs.SetInt("blink", 1);
      yield return new WaitForSeconds(0.2f);
      PlayerPrefs.SetInt("blink", 0);
      // le indicamos al Player que ese frame no ha recibido daño
      PlayerPrefs.SetInt("Damaged", 0);
    }
  }

  public virtual void Main()
  {
  }

  // posición inicial del player
  public Vector3 spawnPosition;

  // declaramos e inicializamos las variables para calcular la vida del player
  public int Plives;

  public int Damaged;

  public int blink;
}
