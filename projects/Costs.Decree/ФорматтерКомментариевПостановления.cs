/*
 * Joins comment texts into one string, separating items with a semicolon and a blank line. A null
 * input gives null.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Models;

namespace Costs.Decree
{
    public static class ФорматтерКомментариевПостановления
    {
        public static string Format(List<string> comments)
        {
            if (comments == null)
            {
                return null;
            }

            // For example, ["a","b"] gives "a;\r\n\r\nb", and an empty list gives an empty string.
            return string.Join(";\r\n\r\n", comments);
        }

        public static string FormatMatchedComment(IReadOnlyList<MatchedComment> comments)
        {
            if (comments == null)
            {
                return null;
            }

            // Each item must have a non-null Comment; a null Text becomes an empty piece.
            return string.Join(";\r\n\r\n", comments.Select(x => x.Comment.Text));
        }
    }
}
