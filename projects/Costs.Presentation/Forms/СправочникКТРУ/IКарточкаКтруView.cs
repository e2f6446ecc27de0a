/*
 * Contracts for the КТРУ screens. IВыборКТРУ returns the chosen elements. The card view extends it
 * with InitAndShow, which receives the parent item, its постановления and типовые контракты and a
 * host Control, and it reports постановление clicks and export requests. IКтруView extends the
 * classifier view with tabs, filtering, a wait indicator and link events for characteristics and
 * codes.
 */
using Costs.Decree;
using Costs.Domain.ReadonlyСправочники;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Domain.Services.Interfaces;
using Mirivex.Domain;

namespace Costs.Presentation.Forms.СправочникКТРУ
{
    public interface IВыборКТРУ
    {
        List<Costs.Decree.Dictionary.Interfaces.IЭлементСправочника> GetSelectedElements();
    }

    public interface IКарточкаКтруView : IВыборКТРУ
    {
        event EventHandler<КодПостановления> ПостановлениеClicked;
        event EventHandler ExportToExcelClicked;
        void InitAndShow(Costs.Domain.ReadonlyСправочники.КТРУ parentKtru, List<КодСПостановлением> постановления, List<ТиповойКонтракт> типовыеКонтракты, Control parent);
    }

    public interface IКтруView : Mirivex.Presentation.КлассификаторPresenter.IКлассификаторView
    {
        event EventHandler КонтурLinkClicked;
        event EventHandler<KtruLinkClickEventArgs> УточнитьИлиПоказатьХарактеристикиClicked;
        event EventHandler УточнитьХарактеристикиВсехКТРУClicked;
        event EventHandler ОчиститьФильтрClicked;
        event EventHandler НачалсяНовыйПоиск;
        event EventHandler<KtruLinkClickEventArgs> КодClicked;
        ValueTuple<Control, bool> GetNewTab(string title);
        void PerformChoose();
        void SetActiveTab(Control tab);
        /// <summary>
        /// The presenter can read the current results here and put a narrowed list back with
        /// SetFilteredList.
        /// </summary>
        List<Costs.Domain.ReadonlyСправочники.КТРУ> GetResultList();
        void SetFilteredList(List<Costs.Domain.ReadonlyСправочники.КТРУ> list);
        void ОчиститьФильтр();
        void SetClearFilterVisible(bool visible);
        void ShowWait(bool wait);
    }
}
