/*
 * When this object is clicked, opens the address stored in websitetoload through
 * Application.OpenURL.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class WebPageShow : MonoBehaviour
{
  public virtual void OnMouseDown()
  {
    Application.OpenURL(this.websitetoload);
  }

  public virtual void Main()
  {
  }

  public string websitetoload;
}
