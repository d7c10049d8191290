/*
 * Keeps the top scores in PlayerPrefs, highest first, under keys built from format and a rank
 * index.
 */
using UnityEngine;

public class RankingManager {

	private RankingManager(){}

	public static string format = "Player{0:0}";
	public static int MAX_RANKINGS = 10;

	public static int AddScore( float score ) {
		int returned = MAX_RANKINGS;

		float current = score;
		bool first = true;
		// A larger score takes a slot and pushes the score it displaces down the list. E.g. stored
		// scores 9, 5, 3 plus a new 6 become 9, 6, 5, 3 and the method returns 1; a score that is
		// not placed returns MAX_RANKINGS.
		for (int i = 0; i < MAX_RANKINGS; i++) {
			float test = PlayerPrefs.GetFloat( string.Format(format, i) );
			if ( test < current ) {
				PlayerPrefs.SetFloat( string.Format(format, i), current );
				current = test;
				if (first) {
					first =false;
					returned = i;
				}
			}
		}

		return returned;
	}

	public static float GetScore( int i ) {
		return PlayerPrefs.GetFloat( string.Format(format, i) );
	}
}
