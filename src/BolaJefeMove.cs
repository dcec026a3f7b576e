/*
 * Pushes the ball with ForceToAdd on every physics step, so its speed keeps building, and destroys
 * it when it touches DisparadorReciver.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class BolaJefeMove : MonoBehaviour
{
  public virtual void FixedUpdate()
  {
    GetComponent<Rigidbody>().AddForce(this.ForceToAdd);
  }

  public virtual void OnCollisionStay(Collision theCollision)
  {
    if (theCollision.gameObject.name == "DisparadorReciver") UnityEngine.Object.Destroy(this.gameObject);
  }

  public virtual IEnumerator OnMouseDown()
  {
    // On a click, becoming a trigger stops the hidden ball from pushing anything while its
    // particles play for 2.9 seconds before it is destroyed.
    GetComponent<Collider>().isTrigger = true;
    // activamos el efecto
    GetComponent<ParticleEmitter>().enabled = true;
    // desactivamos el pintado de la bola
    GetComponent<Renderer>().enabled = false;
    yield return new WaitForSeconds(2.9f);
    UnityEngine.Object.Destroy(this.gameObject);
  }

  public virtual void Main()
  {
  }

  public Vector3 ForceToAdd;
}
