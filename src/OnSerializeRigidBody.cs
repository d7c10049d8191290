/// <summary>
/// Choice of velocity only, angular velocity only, or All, numbered zero to two.
/// </summary>
public enum OnSerializeRigidBody
{
    OnlyVelocity,
    OnlyAngularVelocity,
    All
}
