/*
 * Editor and mapping view for ПланОплатыКонтракта that raises Load. Through it the presenter
 * pushes a nullable remaining amount and a target article string, starts РасчетНДС setup, and
 * hides КБК or КодПоступления.
 */
using System;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IПланОплатыКонтрактаEditView : IПланОплатыКонтрактаMappingView, IEditorView
    {
        void UpdateОсталосьЗапланировать(decimal? value);
        void UpdateTargetArticle(string targetArticle);
        void InitРасчетНДС();
        void SetКБКVisible(bool visible);
        void SetКодПоступленияVisible(bool visible);

        event EventHandler Load;
    }
}
