/*
 * Picks a key at random, using each key's int value as its weight.
 */
using UnityEngine;
using System.Collections.Generic;

//	重み付きでキーを選ぶ
public class RandomValue<T> : Dictionary<T, int> where T : class {

	public T Randomize() {
		int total = 0;
		foreach(KeyValuePair<T, int> pair in this) {
			total += pair.Value;
		}

		// The integer Random.Range excludes total. With weights A=2 and B=3, picks 0–1 return A
		// and picks 2–4 return B. An empty map returns null.
		int picked = Random.Range(0, total);
		int offset = 0;
		foreach(KeyValuePair<T, int> pair in this) {
			if (offset <= picked && picked < offset + pair.Value) {
				return pair.Key;
			}
			offset += pair.Value;
		}

		return null;
	}
}
