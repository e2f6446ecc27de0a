/*
 * Pairs an element of type T with its row identifier.
 */
namespace Costs.Presentation.Forms.НМЦК
{
    public class SelectedRow<T>
    {
        public object RowId { get; set; }

        public T Element { get; set; }
    }
}
