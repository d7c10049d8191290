/// <summary>
/// Two sort directions, with Upper at zero and Downer at one.
/// </summary>
public enum SortType
{
    Upper,
    Downer
}
