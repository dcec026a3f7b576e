/*
 * Keeps the screen from sleeping and opens the LevelSelect scene on a click or a single touch.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class TapScreen : MonoBehaviour
{
  public virtual void Start()
  {
    Screen.sleepTimeout = SleepTimeout.NeverSleep;
  }

  public virtual void OnMouseDown()
  {
    Application.LoadLevel("LevelSelect");
  }

  public virtual void Update()
  {
    // Two or more touches at once do not count.
    if (Input.touchCount == 1) Application.LoadLevel("LevelSelect");
  }

  public virtual void Main()
  {
  }
}
