/// <summary>
/// Which side of a card is shown; empty is the enum's default value.
/// </summary>
public enum CardSide
{
    empty,
    shirt,
    face
};
