using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Decree.Dictionary
{
    /// <summary>
    /// A classifier lookup gives an element without a code for an unknown code (see ПростойСправочник).
    /// </summary>
    public static class ЭлементКлассификатораExtension
    {
        public static bool IsEmpty(this IЭлементСправочника элемент)
        {
            return элемент == null || string.IsNullOrEmpty(элемент.Код);
        }
    }
}
