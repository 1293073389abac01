public enum LevelType
{
    VERY_EASY,
    EASY,
    MEDIUM,
    HARD,
    VERY_HARD,
    None
}
