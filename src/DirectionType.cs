public enum DirectionType
{
    Down,
    RIGHT,
    UP,
    LEFT
}
