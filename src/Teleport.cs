using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class Teleport : MonoBehaviour
{
  /// <summary>
  /// The player is frozen while the effect and sound play, then moved to destination and given back
  /// to physics.
  /// </summary>
  public virtual IEnumerator OnCollisionEnter(Collision theCollision)
  {
    if (theCollision.gameObject.name == "Player")
    {
      // desactivamos el movimiento del player
      theCollision.rigidbody.isKinematic = true;
      // activamos el efecto
      GetComponent<ParticleEmitter>().enabled = true;
      // lanzamos el sonido sin loop
      GetComponent<AudioSource>().Play();
      // The move happens only after 2.08 seconds, so the player stays in place during the effect.
      yield return new WaitForSeconds(2.08f);
      // recolocamos al player
      theCollision.rigidbody.transform.position = this.destination;
      // volvemos a activar el movimiento
      theCollision.rigidbody.isKinematic = false;
      // desactivamos el efecto
      GetComponent<ParticleEmitter>().enabled = false;
      // limpiamos partículas
      GetComponent<ParticleEmitter>().ClearParticles();
    }
  }

  public virtual void Main()
  {
  }

  public Vector3 destination;
}
