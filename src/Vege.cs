/*
 * Evaluates a one-dimensional Bézier curve: the values are control points weighted by Bernstein
 * polynomials at t, and the result is clamped between the smallest and largest value.
 */
using UnityEngine;

public class Vege {

	private Vege() {}

	public static float Evalute( float t, params float[] values ) {

		float returned = 0;

		// E.g. the values 0, 1, 0 at t=0.5 give 0.25·0 + 2·0.25·1 + 0.25·0 = 0.5.
		int n = values.Length - 1;
		for (int k = 0; k < values.Length; k++) {
			returned += values[k]
							* Mathf.Pow( t    , k )
							* Mathf.Pow( 1 - t, n - k )

							* Combination(n, k)
							;
		}

		float max = Mathf.Max( values );
		float min = Mathf.Min( values );

		return Mathf.Clamp(returned, min, max);
	}
	public static float Combination( float a, float b ) {
		return Permutation(a,b) / Fact( b );
	}
	public static float Permutation( float a, float b ) {
		return Fact(a) / Fact(a - b);
	}

	public static float Fact( float v ) {
		float result = 1.0f;
		// Multiplies 2 up to v, so 0 and 1 both give 1 and a fractional v is effectively rounded
		// down.
		for (int i = 2; i <= v; i++) {
			result *= i;
		}

		return result;
	}
}
