/*
 * Custom data for one comment, holding its HTML form and its plain-text form.
 */
namespace Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor.Models
{
    public class П102ПроверкаКлассификационныхПризнаковИНаименованияCommentsDataItem
    {
        public string CommentHtml { get; set; }
        public string CommentText { get; set; }
    }
}
