public enum GradientType
{
    Horizontal,
    Vertical
}
