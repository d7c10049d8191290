/*
 * Damage flows from a trigger to health: a DamagePoint entering a collider that has an ApplyPoint
 * calls ApplyDamage, which scales the amount by a per-element amplitude and subtracts it from
 * every listed HealthController. Amplitudes are matched by name, and the string indexer reads or
 * writes them.
 */
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class ApplyPoint : MonoBehaviour {

	public HealthController[] controlls;

	public Amplitude[] amplitudes = new Amplitude[1]{new Amplitude(string.Empty)};

	public void ApplyDamage(int damage, string element = "") {
		// The multiplier stays 1 when no amplitude name matches, and the first match wins; e.g.
		// damage 10 with amplitude 1.5 subtracts 15, and the int cast drops any fraction.
		float amp = 1;
		foreach(Amplitude amplitude in amplitudes) {
			if (element.Equals(amplitude.name)) {
				amp = amplitude.amplitude;
				break;
			}
		}
		foreach(HealthController c in controlls) {
			c.health -= (int)(damage * amp);
		}
	}

	public float this[string name] {
		get {
			foreach(Amplitude amplitude in amplitudes) {
				if (amplitude.name.Equals(name)) {
					return amplitude.amplitude;
				}
			}
			// An unknown name reads as 0 here, while ApplyDamage falls back to 1 for it.
			return 0.0f;
		}
		set {
			foreach(Amplitude amplitude in amplitudes) {
				if (amplitude.name.Equals(name)) {
					amplitude.amplitude = value;
				}
			}
		}
	}
}

[System.Serializable]
public class Amplitude {
	public string name;
	public float amplitude = 1.0f;

	public Amplitude(){}
	public Amplitude(string def) {
		name = def;
	}
}

[RequireComponent(typeof(Collider))]
public class DamagePoint : MonoBehaviour {

	public int damage;

	private void OnTriggerEnter(Collider other) {
		ApplyPoint apply = other.GetComponent<ApplyPoint>();
		if (apply != null) {
			// No element is passed, so the empty-named amplitude that ApplyPoint creates by
			// default is the one that applies.
			apply.ApplyDamage(damage);
		}
	}

	private void OnEnable() {
		collider.enabled = true;
	}

	private void OnDisable() {
		collider.enabled = false;
	}
}
