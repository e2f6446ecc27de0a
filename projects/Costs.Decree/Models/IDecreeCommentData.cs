/*
 * Read-only view of a decree comment: its type, its text and its list of decree codes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Costs.Decree.Models
{
    public interface IDecreeCommentData
    {
        DecreeCodeCommentType Type { get; }
        string Text { get; }
        IReadOnlyList<DecreeCode> Codes { get; }
    }

}
