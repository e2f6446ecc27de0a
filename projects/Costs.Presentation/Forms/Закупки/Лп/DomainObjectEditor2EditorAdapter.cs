/*
 * Adapts a modal extended editor to IEditor. A null input starts an add, any other input starts an
 * edit of that object, and a non-null result means success.
 */
using Costs.Controls;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Controls;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Лп
{
    internal class DomainObjectEditor2EditorAdapter<T>: IEditor<T> where T : class, IEntity, ICopyFactory<T>
    {
        private readonly IModalExtendedEditor<T> _editor;

        public DomainObjectEditor2EditorAdapter(IModalExtendedEditor<T> editor)
        {
            _editor = editor;
        }

        public bool Edit(T @in, out T @out)
        {
            @out = @in == null ? _editor.StartAdd() : _editor.StartEdit(@in);
            return @out != null;
        }

        /// <summary>
        /// Dispose does nothing here, and the wrapped editor is left undisposed.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
