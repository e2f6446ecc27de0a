/*
 * Selects one of four OKPD dictionaries. ОКПД is zero and is therefore the default.
 */
namespace Costs.Decree.Models
{
    public enum Okpd2DictionaryType
    {
        ОКПД = 0,
        ОКПД2_КПЕС2008 = 1,
        ОКПД2_КПЕС2008_WithRetired = 2,
        KtruOkpd2 = 3,
    }
}
