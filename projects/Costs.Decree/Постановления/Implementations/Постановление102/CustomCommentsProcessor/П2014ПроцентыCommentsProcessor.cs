/*
 * A variant of the П2014 processor in which each entry is the bare percentage. The entries are
 * joined without the "с 2023:" prefix, giving for example "15%; 20%".
 */
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor
{
    public class П2014ПроцентыCommentsProcessor : П2014CommentsProcessor
    {
        /// <summary>
        /// П2014 or П2013
        /// </summary>
        public П2014ПроцентыCommentsProcessor() : base()
        {
        }

        /// <summary>
        /// П2014 or П2013
        /// </summary>
        /// <param name="year"></param>
        public П2014ПроцентыCommentsProcessor(int year) : base(year)
        {
        }


        protected override string GetComment(П2014CommentsData x, Func<П2014CommentsData, decimal?> percentSelector)
        {
            // Deduplication runs on these strings, so two comments with the same percentage
            // collapse into one entry even when their names differ.
            return $"{percentSelector(x)}%";
        }


        protected override List<string> CombineYearsToTextArr(List<string> year2023)
        {
            List<string> arr = new List<string>();

            if (year2023.Count > 0)
            {
                // The result is one line of percentages in ascending order, or no line when the
                // list is empty.
                arr.Add(String.Join("; ", year2023) ?? "");
            }

            return arr;
        }
    }
}
