using UnityEngine;

[System.Serializable]
public class CameraTouch : MonoBehaviour {

	void Update () {
		RaycastHit hit = new RaycastHit();
		for (int i = 0; i < Input.touchCount; i++) {
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				Ray ray = GetComponent<Camera>().ScreenPointToRay(Input.GetTouch(i).position);
				// Each new touch is sent to the object it hits as OnMouseDown, so click handlers
				// also work on touch screens; an object without one, such as the floor, ignores it.
				if (Physics.Raycast(ray, out hit))
					hit.transform.gameObject.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	void Main () {
	
	}
}
