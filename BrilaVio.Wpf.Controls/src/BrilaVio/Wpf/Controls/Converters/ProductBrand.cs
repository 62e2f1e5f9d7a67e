/*
 * Numbers the product brand groups 1 to 4, with None as the zero default.
 */
namespace BrilaVio.Wpf.Controls.Converters
{
    public enum ProductBrand
    {
        None = 0,
        ModelingAndDesign = 1,
        DraftingAndDocumentation = 2,
        DesignDataAndExchange = 3,
        Platforms = 4
    }
}
