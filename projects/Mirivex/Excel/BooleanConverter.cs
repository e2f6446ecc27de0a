/*
 * Renders a boolean as one of two fixed display words.
 */
namespace Mirivex.Excel
{
    public class BooleanConverter
    {
        public static string ToString(bool value)
        {
            return value ? "Да" : "Нет";
        }
    }
}
