public enum TypeAds
{
    Horizontal,
    Vertical
}
