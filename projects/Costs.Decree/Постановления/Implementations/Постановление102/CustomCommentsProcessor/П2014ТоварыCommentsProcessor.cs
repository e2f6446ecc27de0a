/*
 * A variant of the П2014 processor in which each entry is only the item name. Names are ordered by
 * their 2023 percentage and joined without a prefix, giving for example "A; B".
 */
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor
{
    public class П2014ТоварыCommentsProcessor : П2014CommentsProcessor
    {
        /// <summary>
        /// П2014 or П2013
        /// </summary>
        public П2014ТоварыCommentsProcessor() : base()
        {
        }

        /// <summary>
        /// П2014 or П2013
        /// </summary>
        /// <param name="year"></param>
        public П2014ТоварыCommentsProcessor(int year) : base(year)
        {
        }


        protected override string GetComment(П2014CommentsData x, Func<П2014CommentsData, decimal?> percentSelector)
        {
            // A null name becomes an empty entry. Deduplication on names merges comments that
            // share a name, whatever their percentages.
            return x.Name ?? "";
        }


        protected override List<string> CombineYearsToTextArr(List<string> year2023)
        {
            List<string> arr = new List<string>();

            if (year2023.Count > 0)
            {
                // The result is one line of names, or no line when the list is empty.
                arr.Add(String.Join("; ", year2023) ?? "");
            }

            return arr;
        }
    }
}
