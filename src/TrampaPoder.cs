/*
 * Removes this object when it collides with an object named Companion2(Clone) or
 * Companion4(Clone). Any other collision leaves it in place.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class TrampaPoder : MonoBehaviour
{
  public virtual void OnCollisionEnter(Collision theCollision)
  {
    if (theCollision.gameObject.name == "Companion2(Clone)")
    {
      UnityEngine.Object.Destroy(this.gameObject);
    }
    else
    {
      if (theCollision.gameObject.name == "Companion4(Clone)")
      {
        UnityEngine.Object.Destroy(this.gameObject);
      }
    }
  }

  public virtual void Main()
  {
  }
}
