/*
 * Base view for requirements and preferences: for each Требования or Преференции value, the
 * presenter builds a labelled control, then shows, hides, fills or clears it, and later reads back
 * the selected items or those holding a value. LinkClicked and SelectedItemsChanged report user
 * actions, and IsValid reports the view's own check.
 */
using Costs.Controls;
using Costs.Domain;
using Costs.Presentation.View.Controls;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Costs.Presentation.Presenters
{
    public interface IПреференцииТребованияView
    {
        event EventHandler<LinkClickedArgs> LinkClicked;
        event EventHandler<ПреимуществаТребованияЗапретыEventArgs> SelectedItemsChanged;
        void Reset();
        void HideAll();
        bool IsValid { get; }
        /// <summary>
        /// By default, the comment length limit is 2000, the item is not nested, and no numeric
        /// requirement value is asked for.
        /// </summary>
        IТребованиеControl Требование(Требования требование, bool hasNested, string label, bool isNested = false, int commentMaxLength = 2000, bool needReqValue = false);
        IПреференцияControl Преференция(Преференции преференция, string label, int[] range);
        void SetПреференция(Преференции преференция, int? value, string stringValue);
        void SetТребование(Требования требование, string content, decimal? reqValue = null);
        IEnumerable<PreferenceInfo> GetSelectedПреференции();
        IEnumerable<PreferenceInfo> GetПреференцииWithValue();
        IEnumerable<RequirementInfo> GetSelectedТребования();
        IEnumerable<RequirementInfo> GetТребованияWithValue();
        void ShowТребование(Требования требования);
        void ShowПреференция(Преференции преференции);
        void HideТребование(Требования требования);
        void ClearТребование(Требования требования);
        void HideПреференция(Преференции преференции);
        void BeginUpdate();
        void EndUpdate();
    }
}
