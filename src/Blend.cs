public enum Blend
{
    Add,
    Multiply
}
