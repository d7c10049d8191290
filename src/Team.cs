/*
 * Groups members and works out the team's score and alive state from them each time these are
 * read.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Team {

	public string name;

	public bool liveAtAll;
	
	public Member[] members = new Member[0];

	public override string ToString() {
		return string.Format ("[Team: sum={0}, live={1}]", sum, live);
	}

	public float sum {
		get {
			float result = 0.0f;

			foreach(Member member in members) {
				result += member.GetScore();
			}

			return result;
		}
		private set {}
	}

	public bool live {
		get {
			// With liveAtAll, every non-null member must pass and an empty team counts as alive;
			// otherwise one passing member is enough and an empty team is dead.
			bool returned = liveAtAll;
			foreach (Member member in members) {
				if (member == null)
					continue;
				if (liveAtAll) {
					returned &= member.GetPass();
				} else {
					returned |= member.GetPass();
				}
			}
			return returned;
		}
		private set {}
	}

	public void JoinMember(Member member) {
		// Builds a new array, so the members array is replaced rather than changed in place;
		// DropMember removes only the first match.
		List<Member> lists = new List<Member>();

		lists.AddRange(members);
		lists.Add(member);

		members = lists.ToArray();
	}
	public void DropMember(Member member) {
		List<Member> lists = new List<Member>();

		lists.AddRange(members);
		lists.Remove(member);

		members = lists.ToArray();
	}
}
