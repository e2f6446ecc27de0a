/*
 * Describes the result of a code search as a list of code records.
 */
using System.Collections.Generic;

namespace Costs.ClientApi.ExternalServices.Interfaces;

public class OkpdSearchRecordDto
{
    public string Code { get; set; }
}

public class OkpdSearchResponse
{
    /// <summary>
    /// Starts empty rather than null.
    /// </summary>
    public List<OkpdSearchRecordDto> Items { get; set; } = new List<OkpdSearchRecordDto>();
}
