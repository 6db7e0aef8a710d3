/*
 * Orbits this camera around target using one-finger touch drags. Start seeds yaw and pitch from
 * the current rotation. Update turns drag deltas into angles, clamps the pitch, and places the
 * camera distance units behind target along the new rotation.
 */
using UnityEngine;

[AddComponentMenu("BoneCracker Games/Realistic Car Controller/Camera/Orbit")]
public class AnotherCamera : MonoBehaviour
{
	public Transform target;

	public float distance = 10f;

	public float xSpeed = 250f;

	public float ySpeed = 120f;

	public float yMinLimit = -20f;

	public float yMaxLimit = 80f;

	private float x;

	private float y;

	private void Start()
	{
		Vector3 eulerAngles = transform.eulerAngles;
		x = eulerAngles.y;
		y = eulerAngles.x;
	}

	private void Update()
	{
		if (target && Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
				x += deltaPosition.x * xSpeed * 0.02f;
				y -= deltaPosition.y * ySpeed * 0.02f;
				y = ClampAngle(y, yMinLimit, yMaxLimit);
				Quaternion rotation = Quaternion.Euler(y, x, 0f);
				// Rotating (0,0,-distance) puts the camera on a sphere of that radius, with its
				// forward axis pointing at target.
				Vector3 position = rotation * new Vector3(0f, 0f, -distance) + target.position;
				transform.rotation = rotation;
				transform.position = position;
			}
		}
	}

	/// <summary>
	/// Wraps once by 360 beyond ±360, then clamps. For example, -370 becomes -10, which stays -10
	/// within limits of -20 to 80.
	/// </summary>
	private static float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360f)
		{
			angle += 360f;
		}
		if (angle > 360f)
		{
			angle -= 360f;
		}
		return Mathf.Clamp(angle, min, max);
	}
}
