namespace LanvaNix._Common;

/// <summary>
/// Glyphs of the Font Awesome 6 solid font (FontFamily "Fa6BrandsSolid"), by their code points.
/// </summary>
public static class Fa6BrandsConstantSolid
{
    public const string AngleRight = "\uf105";
}
