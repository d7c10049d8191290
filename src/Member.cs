/*
 * Base for team members: Team reads a numeric score and a pass flag from each one.
 */
using UnityEngine;

public abstract class Member : MonoBehaviour {

	public abstract float GetScore();
	public abstract bool GetPass();
}
