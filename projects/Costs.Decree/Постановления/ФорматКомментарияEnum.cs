/*
 * Comment format choice: PlainText is the zero default, and Html is the other option.
 */
namespace Costs.Decree.Постановления
{
    public enum ФорматКомментарияEnum
    {
        PlainText = 0,
        Html
    }
}
