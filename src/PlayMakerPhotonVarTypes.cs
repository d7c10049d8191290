/// <summary>
/// Nine value kinds, from Bool at zero through to Color at eight.
/// </summary>
public enum PlayMakerPhotonVarTypes
{
    Bool,
    Int,
    Float,
    String,
    Vector2,
    Vector3,
    Quaternion,
    Rect,
    Color
}
