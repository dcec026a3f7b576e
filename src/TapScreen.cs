using System;
using UnityEngine;
using System.Numerics;
using UnityEngine.Events;

[Serializable]
public class TapScreen : MonoBehaviour
{
  public virtual void Start()
  {
    // A value of -1 is Unity's never-sleep setting, so the device screen stays on here.
    Screen.sleepTimeout = -1;
  }

  public virtual void OnMouseDown()
  {
    Application.LoadLevel("LevelSelect");
  }

  public virtual void Update()
  {
    if (Input.touchCount == 1) Application.LoadLevel("LevelSelect");
  }

  public virtual void Main()
  {
  }
}
