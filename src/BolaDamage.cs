using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class BolaDamage : MonoBehaviour
{
  /// <summary>
  /// PlayerPrefs is the state shared between scripts, so player lives and the damage flag are
  /// copied from it on every physics step.
  /// </summary>
  public virtual void FixedUpdate()
  {
    if (PlayerPrefs.HasKey("Plives")) this.Plives = PlayerPrefs.GetInt("Plives");
    if (PlayerPrefs.HasKey("Damaged")) this.Damaged = PlayerPrefs.GetInt("Damaged");
  }

  public virtual IEnumerator OnCollisionEnter(Collision theCollision)
  {
    if (theCollision.gameObject.name == "Player")
    {
      // Damaged is read again here, so a ball that hits while another hit is still blinking is
      // removed without costing a life.
      this.Damaged = PlayerPrefs.GetInt("Damaged");
      if (this.Damaged == 1) UnityEngine.Object.Destroy(this.gameObject);
      // The ball is hidden and made a kinematic trigger rather than destroyed, because destroying
      // it would stop this coroutine before Damaged is set back to 0.
      if (this.Damaged == 0)
      {
        // indicamos al Player que está ese frame recibiendo daño
        PlayerPrefs.SetInt("Damaged", 1);
        // primero ignoramos la colision con el player --> necesario tener activo IsKinematic
        GetComponent<Collider>().isTrigger = true;
        // activamos isKinematic --> le indicamos a unity que el objeto será movido por un script, pero no por el propio motor de físicas
        GetComponent<Rigidbody>().isKinematic = true;
        // ocultamos momentaneamente todo los objetos
        GetComponent<Renderer>().enabled = false;
        // restamos la vida al player y actualizamos su valor en el registro
        this.Plives--;
        PlayerPrefs.SetInt("Plives", this.Plives);
        // comenzamos la secuencia de parpadeo
        PlayerPrefs.SetInt("blink", 1);
        // Six on/off pairs of 0.2 seconds give 2.4 seconds of blinking, during which Damaged stays
        // 1 and other balls cause no damage.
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
        // una vez que dejamos que le player sea impactado de nuevo destruimos el objeto
        UnityEngine.Object.Destroy(this.gameObject);
      }
    }
  }

  public virtual void Main()
  {
  }

  // declaramos e inicializamos las variables para calcular la vida del player y el posible daño (parpadeo)
  public int Damaged;

  public int Plives;
}
