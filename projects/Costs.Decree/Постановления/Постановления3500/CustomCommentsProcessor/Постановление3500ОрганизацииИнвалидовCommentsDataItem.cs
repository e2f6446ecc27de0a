/*
 * Holds the HTML comment text that is read from a custom comment's data.
 */
namespace Costs.Decree.Постановления.Постановления3500.CustomCommentsProcessor
{
    public class Постановление3500ОрганизацииИнвалидовCommentsDataItem
    {
        public string CommentHtml { get; set; }
    }
}
