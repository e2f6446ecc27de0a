/*
 * Base for dictionary grid views of entity type T whose subclasses only supply a column builder.
 * The builder factory is called twice. It first sets up the embedded grid after init, keyed by Id.
 * It is called again to build a multi-select dialog listing the grid's filtered items when items
 * are chosen for deletion.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Controls.GenericListView;
using System.Windows.Forms;
using Mirivex.Domain;

namespace Mirivex.Controls
{
    public abstract class SimpleDxGridDictionaryView<T> : DictionaryPEGridView
        where T : class, IEntity
    {
        #region Region

        protected override void OnAfterInit()
        {
            // In the designer, base initialization and grid setup are both skipped.
            if (DesignMode)
                return;

            base.OnAfterInit();
            var builder = CreateColumnBuilder();
            pGridView.Init(builder, x => x.Id, false, false, false);
        }

        protected abstract GroupList.ColumnBuilder<T> CreateColumnBuilder();

        /// <summary>
        /// Содержимое окна задается в методе CreateColumnBuilder()
        /// </summary>
        public sealed override IList<IEntity> RequestItemsForDeleting()
        {
            using (var form = new GenericListView<T>())
            {
                form.ShowCaption = true;
                form.Caption = "Выберите объекты для удаления:";
                form.ViewTitle = "Удалить несколько";
                form.OkButtonCaption = "Удалить";

                var builder = CreateColumnBuilder();
                form.Setup(builder, x => x.Id, true);
                form.Fill(pGridView.GetFilteredItems<T>());

                // Any result other than OK returns null, not an empty list.
                if (form.ShowDialog() != DialogResult.OK)
                    
                    return null;

                return form.Result.Cast<IEntity>().ToList();
            }
        }

        #endregion
    }
}
