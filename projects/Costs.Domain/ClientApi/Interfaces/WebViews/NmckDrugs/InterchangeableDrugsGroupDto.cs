/*
 * Top of a three-level tree: a group with a name and unit holds Items, and each item holds a Drugs
 * list.
 */
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class InterchangeableDrugsGroupDto
    {
        public string Name { get; set; }

        public string MeasurementsUnit { get; set; }

        /// <summary>
        /// Null until assigned, so readers should check it before iterating.
        /// </summary>
        public List<InterchangeableDrugsGroupsItemDto> Items { get; set; }
    }
}
