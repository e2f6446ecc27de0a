/*
 * Builds a Pp719Note9 for an already resolved OKPD2 code. Get trims the code and rejects it unless
 * the ОКПД2_КПЕС2008 classifier contains it. It then keeps each row of the fixed Rows table whose
 * code equals the input or which the classifier reports as its parent, and attaches the note's
 * legal text from an embedded file. Null is returned for empty, unknown or unmatched codes, so
 * callers never receive a note with zero rows.
 */
using Costs.Decree.Dictionary;
using System;
using System.Linq;
using System.Reflection;

namespace Costs.Decree
{
    public static class Pp719Note9Provider
    {
        /// <summary>
        /// Codes repeat here: 28.13.26 has three rows, so the input 28.13.26 yields three result
        /// rows in this order.
        /// </summary>
        private static readonly (string code, string productName, string requirement)[] Rows =
        {
            ("28.13.24", "Компрессорные станции на колесных шасси на базе поршневых объемных компрессоров", "Не менее 180 баллов"),
            ("28.13.24", "Компрессорные станции на колесных шасси на базе винтовых компрессоров", "Не менее 165 баллов"),
            ("28.13.25", "Компрессорные установки и станции на базе турбокомпрессоров, в том числе турбовоздуходувки", "Не менее 160 баллов"),
            ("28.13.26", "Компрессорные установки и станции на базе поршневых объемных компрессоров", "Не менее 170 баллов"),
            ("28.13.26", "Автомобильные газонаполнительные компрессорные станции", "Не менее 480 баллов"),
            ("28.13.26", "Компрессоры поршневые объемные для автомобильных газонаполнительных компрессорных станций", "Не менее 210 баллов"),
            ("28.13.3", "Части компрессоров", "Не менее 180 баллов"),
            ("28.13.32", "Части воздушных или газовых компрессоров, вентиляторов, вытяжных шкафов", "Не менее 180 баллов"),
            ("28.13.32.120", "Комплектующие, запасные части воздушных или газовых компрессоров, не имеющие самостоятельных группировок", "Не менее 180 баллов"),
            ("28.13.27", "Компрессорные установки и станции на базе центробежных компрессоров одновальных или многовальных", "Не менее 170 баллов"),
            ("28.13.27", "Компрессорные станции на базе центробежных компрессоров с приводом от газовой турбины", "Не менее 250 баллов"),
            ("28.13.28", "Компрессорные установки и станции на базе винтовых компрессоров однороторных и двухроторных", "Не менее 160 баллов"),
            ("28.13.28", "Компрессорные установки и станции на базе роторных воздуходувок (газодувок)", "Не менее 160 баллов"),
            ("28.13.28", "Компрессорные установки и станции на базе прочих компрессоров", "Не менее 170 баллов")
        };

        public static Pp719Note9 Get(string resolvedOkpd2Code)
        {
            var code = resolvedOkpd2Code?.Trim();
            if (string.IsNullOrEmpty(code))
                return null;

            // A code absent from the classifier returns null here, before any row is compared,
            // even if it equals a row code.
            if (!КлассификаторStandard.ОКПД2_КПЕС2008.Contains(code))
                return null;

            var productRows = Rows
                .Where(row => string.Equals(code, row.code, StringComparison.Ordinal)
                              || КлассификаторStandard.ОКПД2_КПЕС2008.IsChildOf(code, row.code, false))
                .Select(row => new Pp719Note9Row
                {
                    ProductName = row.productName,
                    CurrentRequirement = row.requirement
                })
                .ToList();

            if (productRows.Count == 0)
                return null;

            return new Pp719Note9
            {
                Rows = productRows,
                LegalText = EmbeddedFile.ReadAllText("Pp719Note9/tekst_primechaniya_9_pp_719.txt",
                    typeof(Pp719Note9Provider).GetTypeInfo().Assembly)
            };
        }
    }
}
