/// <summary>
/// Sphere radii for the three appearance sizes, as the neko test expects them.
/// </summary>
public static class PuzzleConstBox {
    public const float appearNormalRadius = 0.5f;
    public const float appearSmallRadius = 0.35f;
    public const float appearMiniRadius = 0.25f;
}
