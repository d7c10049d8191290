/// <summary>
/// Two outcomes, where Win is zero and the default and Lose is one.
/// </summary>
public enum Priority
{
    Win,
    Lose
}
