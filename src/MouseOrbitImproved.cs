/*
 * Orbits this object around target, with x as yaw and y as pitch, both fed by the mouse axes.
 * Start seeds them from the current Euler angles and applies one move. LateUpdate repeats the move
 * only while the middle button is held or the wheel turns.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Orbit with zoom")]

public class MouseOrbitImproved : MonoBehaviour {

	public Transform target;
	public float distance = 25.0f;
	public float xSpeed = 12.0f;
	public float ySpeed = 160.0f;
	
	public float yMinLimit = 5f;
	public float yMaxLimit = 90f;

	public float distanceMin = 10f;
	public float distanceMax = 40f;

	private float x= 0.0f;
	private float y = 0.0f;
	
	void Start () {
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;

		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;

		mouvement();
	}

	void mouvement()
	{
		// Horizontal speed grows with distance, so a far camera sweeps faster.
		x += Input.GetAxis("Mouse X") * xSpeed * distance * 0.02f;
		y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
		
		y = ClampAngle(y, yMinLimit, yMaxLimit);
		
		Quaternion rotation = Quaternion.Euler(y, x, 0);
		
		// At distance 25, a wheel value of 0.1 gives 24.5, then clamped into 10..40.
		distance = Mathf.Clamp(distance - Input.GetAxis("Mouse ScrollWheel") * 5, distanceMin, distanceMax);
		
		RaycastHit hit;
		float distanceVue = distance; //Camera rapprochée devant un obstacle, sans changer le zoom
        // A hit only shortens this frame's placement, leaving the zoom in distance unchanged.
        if (Physics.Linecast(target.position, transform.position, out hit))
            distanceVue = hit.distance;
		Vector3 negDistance = new Vector3(0.0f, 0.0f, -distanceVue);
		Vector3 position = rotation * negDistance + target.position;
		
		transform.rotation = rotation;
		transform.position = position;
	}
	
	void LateUpdate () {
		if (target)
        {
            if(Input.GetMouseButton(2) || Input.GetAxis("Mouse ScrollWheel")!=0)
            {
                mouvement();
            }

		}
	}
	
	/// <summary>
	/// An angle of 370 wraps once to 10, then clamps into the pitch limits.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max) {
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
}
