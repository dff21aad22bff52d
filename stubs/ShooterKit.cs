// Stands in for the first-person shooter kit that FPSInputController drives: the motor, the gun
// handle, the guns and the touch areas.
using System.Linq;
using UnityEngine;

// Turns, walks and jumps the player.
public class FPSController : MonoBehaviour {
	public float speed = 5, sensitivity = 0.2f, jumpSpeed = 5, gravity = 20;
	float yaw, pitch, rise, ground;
	bool airborne, held;

	// A sideways drag turns left and right; up and down tilts the view.
	public void Aim(Vector2 drag) {
		if (drag.magnitude == 0) return;
		yaw += drag.x * sensitivity;
		pitch = Mathf.Clamp(pitch - drag.y * sensitivity, -80, 80);
		transform.rotation = Quaternion.Euler(pitch, yaw, 0);
	}

	// Walks along where the player faces.
	public void Move(Vector3 direction) {
		transform.position = transform.position + Quaternion.Euler(0, yaw, 0) * direction * speed * Time.deltaTime;
	}

	// Jumps once a press while on the ground; the fall ends where it stood.
	public void Jump(bool press) {
		if (press && !held && !airborne) {
			airborne = true;
			ground = transform.position.y;
			rise = jumpSpeed;
		}
		held = press;
		if (!airborne) return;
		rise -= gravity * Time.deltaTime;
		Vector3 p = transform.position;
		p.y = p.y + rise * Time.deltaTime;
		if (p.y <= ground) {
			p.y = ground;
			airborne = false;
		}
		transform.position = p;
	}
}

// One gun, with its zoom range (magnifications of the main camera's view).
public class Gun : MonoBehaviour {
	public int zoomMin = 2, zoomMax = 8;
}

// Fires, zooms and switches the guns on the player's children.
public class GunHanddle : MonoBehaviour {
	Gun[] guns;
	int current, zoom;
	float normalView;

	void Awake() {
		guns = GetComponentsInChildren<Gun>(true);
		zoom = guns[0].zoomMin;
		for (int i = 0; i < guns.Length; i++) guns[i].gameObject.SetActive(i == 0);
	}

	// A ray from the centre of the main camera's view; the first collider hit is sent "OnHit".
	public void Shoot() {
		RaycastHit hit = new RaycastHit();
		Camera view = Camera.main;
		bool hits = view && Physics.Raycast(view.ScreenPointToRay(new Vector3(Screen.width / 2f, Screen.height / 2f, 0)), out hit);
		Debug.Log("Shot " + (hits ? "hits " + hit.collider.name : "misses"));
		if (hits) hit.collider.SendMessage("OnHit", SendMessageOptions.DontRequireReceiver);
	}

	// Toggles the scope; FPSInputController.hideZoomer says whether it is in.
	public void Zoom() {
		FPSInputController.hideZoomer = !FPSInputController.hideZoomer;
		View();
	}

	public void ZoomAdjust(int step) {
		zoom = Mathf.Clamp(zoom + step, guns[current].zoomMin, guns[current].zoomMax);
		if (FPSInputController.hideZoomer) View();
	}

	// The next gun becomes the current one and the only one shown.
	public void SwitchGun() {
		current = (current + 1) % guns.Length;
		for (int i = 0; i < guns.Length; i++) guns[i].gameObject.SetActive(i == current);
		ZoomAdjust(0);
	}

	void View() {
		Camera view = Camera.main;
		if (!view) return;
		if (normalView == 0) normalView = view.fieldOfView;
		view.fieldOfView = FPSInputController.hideZoomer ? normalView / zoom : normalView;
	}
}

// A screen area read by touch. Here the first touch is also the mouse, as on a phone, so the flag
// that lets the mouse count as a touch changes nothing.
public class TouchScreenVal {
	Rect area;
	bool held;
	Vector2 start;

	public TouchScreenVal(Rect area) { this.area = area; }

	// True in the frame in which a touch begins inside the area.
	public bool OnTouchPress() { return Input.touches.Any(t => t.phase == TouchPhase.Began && area.Contains(t.position)); }

	// From where the touch held in the area began to where it is now, each axis within -1..1.
	public Vector2 OnTouchDirection(bool mouse) {
		Touch? t = Held();
		return t == null ? Vector2.zero : (t.Value.position - start).normalized;
	}

	// How far the touch held in the area moved since the last frame.
	public Vector2 OnDragDirection(bool mouse) {
		Touch? t = Held();
		return t == null ? Vector2.zero : t.Value.deltaPosition;
	}

	Touch? Held() {
		if (Input.touchCount == 0) {
			held = false;
			return null;
		}
		Touch t = Input.GetTouch(0);
		if (t.phase == TouchPhase.Began) {
			held = area.Contains(t.position);
			start = t.position;
		}
		return held ? t : (Touch?)null;
	}
}
