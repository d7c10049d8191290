/*
 * Keeps its object across scene loads; an object that wakes while another UniqueObject exists
 * destroys itself.
 */
using UnityEngine;

//	シーンをまたいで一つだけ残るオブジェクト
public class UniqueObject : MonoBehaviour {

	private void Awake() {
		DontDestroyOnLoad(gameObject);
		foreach(UniqueObject unique in FindObjectsOfType(typeof(UniqueObject))) {
			if (gameObject != unique.gameObject) {
				Destroy(gameObject);
			}
		}
	}
}
