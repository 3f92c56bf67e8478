/// <summary>
/// Match result values; empty is the first member and so the enum's default value.
/// </summary>
public enum MatchEndType
{ 
    empty,
    victory,
    defeat
};
