/*
 * Connects an IКтруFilteredView to the full list of child КТРУ entries passed to Run. Run stores
 * that list and has the view initialize itself. After that, every FilterChanged from the view
 * reads the current filter values, filters the stored list with
 * КТРУФильтрыХарактеристикHelper.ApplyFilter and pushes the result back through FillView.
 * Classifier link clicks from the view are re-raised with the presenter as sender.
 */
namespace Costs.Presentation.Forms.СправочникКТРУ
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Domain.ReadonlyСправочники;
    using Models;
    using Mirivex.Presentation;

    public class КТРУFilteredPresenter : IКлассификаторСПереключениемPresenter
    {
        public bool IsModal => view.IsModal;

        private IКтруFilteredView view;
        private List<КТРУ> ktruList;

        public event EventHandler<OpenКлассификаторEventArgs> ViewOnOpenКлассификаторClicked;

        public КТРУFilteredPresenter(object id, IКтруFilteredView view)
        {
            this.view = view;
            this.view.FilterChanged += View_FilterChanged;
            this.view.OpenКлассификаторClicked += (s, e) => ViewOnOpenКлассификаторClicked?.Invoke(this, e);
        }

        public void Run(КТРУ parentKtru, List<КТРУ> childrenKtru, Control controlParent)
        {
            // Keeps the unfiltered list so that each filter change starts from all children rather
            // than from the previous result.
            ktruList = childrenKtru;
            view.InitAndShow(parentKtru, childrenKtru, controlParent);
        }

        private void View_FilterChanged(object sender, EventArgs e)
        {
            List<ЗначениеФильтраХарактеристик> values = view.GetFilterValues();
            List<КТРУ> filteredKtru = КТРУФильтрыХарактеристикHelper.ApplyFilter(this.ktruList, values);
            view.FillView(filteredKtru);
        }

        public IКтруListPageView GetPageView()
        {
            return view;
        }
    }
}
