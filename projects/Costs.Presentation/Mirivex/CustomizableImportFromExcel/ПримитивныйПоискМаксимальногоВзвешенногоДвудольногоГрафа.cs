/*
 * Pairs items of two sets by a greedy weighted matching. Every weight of a matrix is ranked from
 * highest down, and an edge is taken whenever both of its vertices are still free. The generic
 * overload fills that matrix from a weight function and maps the chosen index pairs back to the
 * items. Zero and negative weights are not filtered here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Mirivex.CustomizableImportFromExcel
{
    public static class ПримитивныйПоискМаксимальногоВзвешенногоДвудольногоГрафа
    {
        /// <summary>
        /// Example [[3,1],[2,0]]: edges sorted 3(0,0), 2(1,0), 1(0,1), 0(1,1); (0,0) is taken, the
        /// next two are skipped, then (1,1) with weight 0 is taken.
        /// </summary>
        public static IEnumerable<ВзвешенноеРебро> Найти([NotNull] decimal[,] взвешенныйГраф)
        {
            if (взвешенныйГраф == null)
                throw new ArgumentNullException("взвешенныйГраф");

            var вершины1 = Enumerable.Range(взвешенныйГраф.GetLowerBound(0), взвешенныйГраф.GetLength(0)).ToSet();
            var вершины2 = Enumerable.Range(взвешенныйГраф.GetLowerBound(1), взвешенныйГраф.GetLength(1)).ToSet();

            // OrderByDescending buffers all edges and is stable, so equal weights keep row-major
            // order and earlier rows win ties.
            foreach (var ребро in EnumerateГраф(взвешенныйГраф).OrderByDescending(x => x.Вес))
            {
                if (вершины1.Contains(ребро.Вершина1) && вершины2.Contains(ребро.Вершина2))
                {
                    yield return ребро;
                    вершины1.Remove(ребро.Вершина1);
                    вершины2.Remove(ребро.Вершина2);
                }
            }
        }

        public static IEnumerable<ВзвешенноеРебро> EnumerateГраф(decimal[,] взвешенныйГраф)
        {
            // Walks the cells row by row, honoring the array's lower bounds.
            for (var row = взвешенныйГраф.GetLowerBound(0); row <= взвешенныйГраф.GetUpperBound(0); row++)
            {
                for (var column = взвешенныйГраф.GetLowerBound(1); column <= взвешенныйГраф.GetUpperBound(1); column++)
                {
                    yield return new ВзвешенноеРебро(row, column, взвешенныйГраф[row, column]);
                }
            }
        }

        public static IEnumerable<ВзвешенноеРебро<T1, T2>> Найти<T1, T2>(IList<T1> list1, IList<T2> list2, Func<T1, T2, decimal> weightFunc)
        {
            // Every pair is weighed eagerly here, while the matching itself runs only when the
            // result is enumerated.
            var weights = new decimal[list1.Count, list2.Count];
            for (var i1 = 0; i1 < list1.Count; i1++)
            {
                for (var i2 = 0; i2 < list2.Count; i2++)
                {
                    weights[i1, i2] = weightFunc(list1[i1], list2[i2]);
                }
            }

            return Найти(weights)
                .Select(x => new ВзвешенноеРебро<T1, T2>(list1[x.Вершина1], list2[x.Вершина2], x.Вес));
        }

        public class ВзвешенноеРебро: ВзвешенноеРебро<int, int>
        {
            public ВзвешенноеРебро(int вершина1, int вершина2, decimal вес) : base(вершина1, вершина2, вес) {}
        }

        public class ВзвешенноеРебро<T1, T2>
        {
            public ВзвешенноеРебро(T1 вершина1, T2 вершина2, decimal вес)
            {
                Вершина1 = вершина1;
                Вершина2 = вершина2;
                Вес = вес;
            }

            public T1 Вершина1 { get; }
            public T2 Вершина2 { get; }
            public decimal Вес { get; }
        }
    }    
}
