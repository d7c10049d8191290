/// <summary>
/// Two-member enum, where Ranking is zero and therefore the default value.
/// </summary>
public enum Match
{
    Ranking,
    Survival
}
