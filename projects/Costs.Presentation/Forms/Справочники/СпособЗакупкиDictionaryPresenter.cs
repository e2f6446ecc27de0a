/*
 * Dictionary presenter for purchase methods that inherits modal editing from its base and only
 * adds a deletion rule that protects standard entries.
 */
using System.Linq;
using Costs.Domain;
using Mirivex.Presentation.ListPresenters;

namespace Costs.Presentation.Forms.Справочники
{
    public class СпособЗакупкиDictionaryPresenter : ModalItemEditorDictionaryPresenter<СпособЗакупки>
    {
        public СпособЗакупкиDictionaryPresenter(Mirivex.UICommon.PresenterId id, Mirivex.UICommon.IDictionaryView view, IEntityService<СпособЗакупки> entityService, System.Func<Mirivex.UICommon.IModalEditor<СпособЗакупки>> editorProvider)
            : base(id, view, entityService, editorProvider)
        {
        }

        protected override string CanDeleteEntities(System.Collections.Generic.IList<Mirivex.Domain.IEntity> toDelete)
        {
            // An empty string allows deletion. If any selected item is permanent, the whole batch
            // is refused with a message. An empty selection is allowed, since All is true for it.
            return toDelete.All(x => !((СпособЗакупки) x).Перманентный)
                       ? string.Empty
                       : "Стандартные способы закупки не подлежат удалению";
        }
    }
}
