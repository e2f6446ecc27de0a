/*
 * ПВХ calculation editor: mapping fields plus an event asking for the report.
 */
using System;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.ПВХ
{
    public interface IРасчетНМЦКПвхView : IEditorView, IEditorViewOk, IРасчетНМЦКПвхMappingView
    {
        event EventHandler СформироватьОтчетClicked;
    }
}
