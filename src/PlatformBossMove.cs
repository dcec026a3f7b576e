using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class PlatformBossMove : MonoBehaviour
{
  /// <summary>
  /// Platform speed rises as the boss loses lives: 4 gives 15, 3 gives 30, 2 gives 40 and 1 gives
  /// 50; at 5 or 0 the motor is left as it is.
  /// </summary>
  public virtual void Update()
  {
    // cada vez que el boss pierde una vida la variable se actualiza con su valor
    this.lives = PlayerPrefs.GetInt("lives");
    // necesitamos acceder al motor del Boss (hinge --> bisagra)
    HingeJoint motor = (UnityEngine.HingeJoint)GameObject.Find("Suelo").GetComponent(typeof(HingeJoint));
    // JointMotor is a struct, so each change is written back to the joint to take effect.
    JointMotor ajust = motor.motor;
    // frunción de cómo varía la vida del Boss, acelarar el motor
    if (this.lives == 4)
    {
      ajust.targetVelocity = 15;
      motor.motor = ajust;
    }
    if (this.lives == 3)
    {
      ajust.targetVelocity = 30;
      motor.motor = ajust;
    }
    if (this.lives == 2)
    {
      ajust.targetVelocity = 40;
      motor.motor = ajust;
    }
    if (this.lives == 1)
    {
      ajust.targetVelocity = 50;
      motor.motor = ajust;
    }
  }

  public virtual void Main()
  {
  }

  public int lives;
}
