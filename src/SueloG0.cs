/*
 * Ten seconds after the object named Player touches this platform, it spawns otherPlatform at
 * location with no rotation and then removes itself.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class SueloG0 : MonoBehaviour
{
  public virtual IEnumerator OnCollisionEnter(Collision theCollision)
  {
    // Contacts with anything else are ignored.
    if (theCollision.gameObject.name == "Player")
    {
      // Esperamos 10 segundos
      yield return new WaitForSeconds(10);
      UnityEngine.Object.Instantiate(this.otherPlatform, this.location, Quaternion.identity);
      UnityEngine.Object.Destroy(this.gameObject);
    }
  }

  public virtual void Main()
  {
  }

  public Vector3 location;

  public GameObject otherPlatform;
}
