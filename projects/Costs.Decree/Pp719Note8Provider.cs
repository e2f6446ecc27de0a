/*
 * Builds a Pp719Note8 for an OKPD2 code. Get trims the code and keeps every row of the fixed Rows
 * table whose code Okpd2Hierarchy.IsCodeOrDescendant accepts for it. It wraps the matches together
 * with the note's legal text, which is read from an embedded file.
 */
using System.Linq;
using System.Reflection;

namespace Costs.Decree
{
    public static class Pp719Note8Provider
    {
        /// <summary>
        /// Several rows may share a code, and each matching row becomes its own result row, in
        /// table order.
        /// </summary>
        private static readonly (string code, string productName, string requirement)[] Rows =
        {
            ("25.29.12.190", "Блок аккумуляторов газа", "Не менее 50 баллов"),
            ("28.13.26", "Компрессорные установки на базе поршневых объемных компрессоров для автомобильных газонаполнительных компрессорных станций", "Не менее 160 баллов"),
            ("28.13.26", "Компрессорные установки дыхательного воздуха", "Не менее 100 баллов"),
            ("28.99.39.190", "Заправочная колонка компримированным природным газом (КПГ)", "Не менее 60 баллов"),
            ("28.99.39.190", "Блок осушки и подготовки газа", "Не менее 60 баллов")
        };

        public static Pp719Note8 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            // Null, empty or all-whitespace input returns null, as does a code that matches no row
            // below.
            if (string.IsNullOrEmpty(code))
                return null;

            var productRows = Rows
                .Where(row => Okpd2Hierarchy.IsCodeOrDescendant(code, row.code))
                .Select(row => new Pp719Note8Row
                {
                    ProductName = row.productName,
                    CurrentRequirement = row.requirement
                })
                .ToList();

            if (productRows.Count == 0)
                return null;

            // The legal text is read from the assembly again on every call that finds a match.
            return new Pp719Note8
            {
                Rows = productRows,
                LegalText = EmbeddedFile.ReadAllText("Pp719Note8/note8.txt", typeof(Pp719Note8Provider).GetTypeInfo().Assembly)
            };
        }
    }
}
