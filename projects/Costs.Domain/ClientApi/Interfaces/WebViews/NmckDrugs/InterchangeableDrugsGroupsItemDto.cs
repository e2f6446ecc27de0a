/*
 * Middle level of the group tree, wrapping one list of drug entries.
 */
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class InterchangeableDrugsGroupsItemDto
    {
        public List<InterchangeableDrugDto> Drugs { get; set; }
    }
}
