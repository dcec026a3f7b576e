/*
 * Pushes the object named Player with the force set in the three fields for every physics step the
 * two stay in contact.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class Turbo : MonoBehaviour
{
  public virtual void OnCollisionStay(Collision theCollision)
  {
    if (theCollision.gameObject.name == "Player")
    {
      // aplicamos la fuerza
      theCollision.rigidbody.AddForce(xSpeed, ySpeed, zSpeed);
    }
  }

  public virtual void Main()
  {
  }

  public float xSpeed;

  public float ySpeed;

  public float zSpeed;
}
