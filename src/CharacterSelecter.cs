/*
 * Two empty marker attributes for inspector fields; they carry no data.
 */
using UnityEngine;

public class CharacterSelecterAttribute : PropertyAttribute {
	public CharacterSelecterAttribute() {  }
}

public class EnumMaskAttribute : PropertyAttribute {
	public EnumMaskAttribute() {}
}
