using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class Disparador0 : MonoBehaviour
{
  public Disparador0()
  {
    this.rot = Quaternion.identity;
  }

  /// <summary>
  /// Fires only once the boss is below 5 lives, so this turret starts after the first hit; if the
  /// lives key is missing, lives stays 0 and it fires.
  /// </summary>
  public virtual void LaunchProjectile()
  {
    // si aún el Boss tienen vidas dispara (0-5)
    if (this.lives < 5)
    {
      // lanzamos una bola a una velocidad contolada
      UnityEngine.Object.Instantiate(this.bullet, this.pos, this.rot);
    }
  }

  public virtual void Update()
  {
    // si el registro existe, actualizamos la variable con el valor de las vidas del boss
    if (PlayerPrefs.HasKey("lives")) this.lives = PlayerPrefs.GetInt("lives");
  }

  /// <summary>
  /// The first shot comes one second after this call, then one every 2.8 seconds.
  /// </summary>
  public virtual void Start()
  {
    // control del disparo
    InvokeRepeating("LaunchProjectile", 1f, 2.8f);
  }

  public GameObject bullet;

  public Vector3 pos;

  public Quaternion rot;

  public int lives;
}
