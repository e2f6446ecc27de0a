using System;
using System.Linq;

namespace Mirivex.Clr
{
    /// <summary> Дополняет классы из System.Math.</summary>
    public static class MoreMath
    {
        /// <summary> Находит медиану выборки.</summary>
        /// <param name="sample"> Выборка.</param>
        /// <returns> Медиана выборки.</returns>
        public static decimal Mediana(System.Collections.Generic.IEnumerable<decimal> sample)
        {
            // A null sample becomes empty, and an empty sample throws. Odd counts take the middle
            // item: [1, 3, 9] gives 3. Even counts average the two middle items: [1, 2, 3, 4]
            // gives (3 + 2) / 2 = 2.5.
            var collectionAsList =
                sample.WithEnumerable()
                    .OrderBy(x => x)
                    .ToList();

            if (collectionAsList.Count == 0)
            {
                throw new ArgumentNullException("sample");
            }
            
            if (collectionAsList.Count % 2 == 1)
            {
                return collectionAsList[collectionAsList.Count / 2];
            }

            return
                (
                    collectionAsList[collectionAsList.Count / 2] + 
                    collectionAsList[collectionAsList.Count / 2 - 1]
                ) / 2;
        }

        /// <summary> Находит 1 из 2-х самых частых <paramref name="sample"/> в выборке.</summary>
        /// <typeparam name="T">Тип элементов выборки.</typeparam>
        /// <param name="sample">Выборка.</param>
        public static T Mod<T>(this System.Collections.Generic.IEnumerable<T> sample)
        {
            // Ties go to the value whose group appears first, since GroupBy orders groups by first
            // occurrence and MaxBy keeps the earliest maximum. Null elements form their own group.
            // An empty or null sample throws InvalidOperationException from MaxBy.
            return sample.WithEnumerable()
                .GroupBy(x => x)
                .MaxBy(x => x.Count())
                .Key;
        }
    }
}
