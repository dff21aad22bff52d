/*
 * Keeps a visual wheel matched to its WheelCollider. Each frame it raycasts down from the collider
 * centre over the suspension distance plus the radius. It places the wheel one radius above the
 * hit point, or at full suspension drop when nothing is hit. It then spins the wheel by the
 * collider's rpm and applies its steer angle.
 */
using UnityEngine;

public class wheelalign : MonoBehaviour {
	float rotationvalue;
	public WheelCollider corresponding;
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		Vector3 wheelposition=corresponding.transform.TransformPoint(corresponding.center);
		if(Physics.Raycast(wheelposition,-corresponding.transform.up,out hit,corresponding.suspensionDistance+corresponding.radius)){
			transform.position=hit.point+(corresponding.transform.up*corresponding.radius);
		}else{
			transform.position = wheelposition - (corresponding.transform.up * corresponding.suspensionDistance);
		}
		// Multiplying rpm by 6 is the same as rpm × 360 / 60, giving degrees per second. For
		// example, 100 rpm adds 600 degrees each second.
		rotationvalue=rotationvalue+corresponding.rpm*6*Time.deltaTime;
		transform.rotation=corresponding.transform.rotation*Quaternion.Euler(rotationvalue,corresponding.steerAngle,0);
	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject)
		{
			// Any object that collides with the wheel becomes its child, so it then follows the
			// wheel's position and rotation.
			col.transform.parent=transform;
		}
		
	}
}
