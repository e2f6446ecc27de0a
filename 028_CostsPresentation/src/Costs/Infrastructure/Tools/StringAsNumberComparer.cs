using System;

namespace Costs.Infrastructure.Tools
{
    /// <summary>
    /// Compares cell values as text in which runs of digits count as numbers ("2" before "10", "к-9" before "к-10"),
    /// so that procurement and contract numbers sort in their numeric order. Empty values go first.
    /// </summary>
    public static class StringAsNumberComparer
    {
        public static int Compare(object x, object y)
        {
            var a = x?.ToString() ?? string.Empty;
            var b = y?.ToString() ?? string.Empty;
            int i = 0, j = 0;
            while (i < a.Length && j < b.Length)
            {
                if (char.IsDigit(a[i]) && char.IsDigit(b[j]))
                {
                    int si = i, sj = j;
                    while (i < a.Length && char.IsDigit(a[i])) i++;
                    while (j < b.Length && char.IsDigit(b[j])) j++;
                    var na = a.Substring(si, i - si).TrimStart('0');
                    var nb = b.Substring(sj, j - sj).TrimStart('0');
                    if (na.Length != nb.Length)
                        return na.Length.CompareTo(nb.Length);
                    var digits = string.CompareOrdinal(na, nb);
                    if (digits != 0)
                        return Math.Sign(digits);
                }
                else
                {
                    var chars = string.Compare(a.Substring(i, 1), b.Substring(j, 1), StringComparison.CurrentCultureIgnoreCase);
                    if (chars != 0)
                        return chars;
                    i++;
                    j++;
                }
            }

            return (a.Length - i).CompareTo(b.Length - j);
        }
    }
}
