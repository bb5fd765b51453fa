/*
 * Waits time seconds, fades the material alpha out, then destroys the parent object.
 */
using UnityEngine;

public class Disappear : MonoBehaviour {
	public float time = 5;
	private float alpha = 1;
	

	// Update is called once per frame
	void Update () {
		time = time - Time.deltaTime;
		if(time < 0){
			// Falling a third per second from 1, the fade takes about three seconds.
			alpha = alpha - Time.deltaTime/3;
			Color newColor = renderer.material.color;
			newColor.a = alpha;
			renderer.material.color = newColor;
			if(alpha < 0)
				Destroy(transform.parent.gameObject);
		}
	}
}
