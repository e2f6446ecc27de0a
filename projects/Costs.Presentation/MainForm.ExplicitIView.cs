/*
 * Explicit interface members route the view interfaces' Close method and their Closed, Shown and
 * FormClosing events straight to the form's own members.
 */
using System;
using System.Windows.Forms;

namespace Costs.Presentation {

    using Mirivex.UICommon;

    public partial class MainForm: DevExpress.XtraBars.Ribbon.RibbonForm, Presenters.IMainView{

        /// <summary>
        /// Calling Close through IMainView closes the form itself.
        /// </summary>
        void Costs.Presentation.Presenters.IMainView.Close() => base.Close();

        #region explicitly redefine View methodes to remove ambiguity error at build 
        /// <summary>
        /// Handlers added through IView attach to the form's own Closed event, so they fire when
        /// the form closes.
        /// </summary>
        event EventHandler Mirivex.UICommon.IView.Closed { add => Closed += value; remove => Closed -= value; }
        event EventHandler Mirivex.UICommon.IView.Shown { add => Shown += value; remove => Shown -= value; }
        event FormClosingEventHandler Mirivex.UICommon.IView.FormClosing { add => FormClosing += value; remove => FormClosing -= value; }
        void Mirivex.UICommon.IView.Close() => base.Close();
        #endregion

    }

}
