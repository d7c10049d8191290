/*
 * Destroys its object once living seconds have passed since it was enabled; GetPercent gives the
 * elapsed time as a fraction of living.
 */
using UnityEngine;

//	偽擬持続タイマー
public class TimeLimiter : MonoBehaviour {

	public float living;
	private float last;

	private void OnEnable() {
		last = Time.time;
	}

	private void Update() {
		if (Time.time - last > living) {
			Destroy(gameObject);
		}
	}

	public float GetPercent() {
		return (Time.time - last) / living;
	}
}
