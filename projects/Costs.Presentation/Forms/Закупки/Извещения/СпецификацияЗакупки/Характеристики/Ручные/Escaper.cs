/*
 * Turns a list of values into one string separated by semicolons, and turns such a string back
 * into a list. A semicolon inside a value is written doubled, and a single semicolon separates two
 * values. EscapeAndPrint builds the string and SplitAndUnescape reverses it, dropping blank and
 * repeated entries; for example ["a;b", "c"] becomes "a;;b; c" and reads back as the same two
 * values.
 */
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики.Ручные
{
    internal static class Escaper
    {
        internal static string EscapeSymbols(string text)
        {
            // Doubles every semicolon, so "x;y" becomes "x;;y", which SplitAndUnescape then reads
            // as one value. A null text throws, because Replace is called on it directly.
            return text.Replace(";", ";;");
        }

        internal static bool HasEscapedSymbols(this string text)
        {
            // Returns false for null text as well as for text with no doubled semicolon.
            return text?.Contains(";;") ?? false;
        }

        private static char[] separators = new char[] { ';' };
        /// <summary>
        /// The placeholder is made from a new GUID once per process. It hides doubled semicolons
        /// from Split and is unlikely to match user text.
        /// </summary>
        private static string semicolonSubstitition = "[" + System.Guid.NewGuid().ToString("N") + "]";

        
        /// <summary>
        /// Duplicates are compared after trimming, so " a" and "a " give a single "a".
        /// </summary>
        internal static IEnumerable<string> SplitAndUnescape(this string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return Enumerable.Empty<string>();
            }
            
            // делаем 3 подряд ';' двумя ';', чтобы избежать ошибки вида ";;;" => ";" + ";;" => ["", ""] 
            {
                var prev = text;
                while (true)
                {
                    text = text.Replace(";;;", ";;");
                    if (text == prev)
                    {
                        // завершение
                        break;
                    }
                    // повтор, т.к. выполнили замену
                    prev = text;
                }
            }

            // заменяем "заэкранированные" ';;' на символ подмены,
            // т.е. подменя '[****]' содержит '[' + max допустимое ==32== количество шестнадцатеричных символом + ']'
            text = text.Replace(";;", semicolonSubstitition);

            // разрывем строку по ';'
            var elements = text
                .Split(separators)
                .Select(x => x.Trim())
                .Distinct() // убираем дубликаты
                .Select(x => x.Replace(semicolonSubstitition, ";")) // ';;' заменяем обратно на ';'
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .ToArray();

            return elements;
        }

        internal static string EscapeAndPrint(this IEnumerable<string> качественныеЗначения)
        {
            return string.Join("; ", качественныеЗначения.Select(x => EscapeSymbols(x)));
        }

    }
}
