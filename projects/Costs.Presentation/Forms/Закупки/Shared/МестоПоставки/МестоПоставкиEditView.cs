/*
 * A modal dialog that edits one delivery place by hosting местоПоставкиControl and passing that
 * control's data sources out through IМестоПоставкиMappingView, so a mapper can bind them to a
 * value object. After construction, Init must be called: it configures the inner control and
 * registers its address memo and its two code text boxes with three autocomplete collections that
 * the caller owns and shares between dialogs. When the form closes, an accepted dialog first
 * updates the place and ГАР collections, and then all three editors are unregistered.
 */
using Costs.Controls;
using Costs.Domain;
using System.Collections.Generic;
using System.Windows.Forms;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Shared.МестоПоставки
{
    public partial class МестоПоставкиEditView : EditorView, IМестоПоставкиMappingView
    {
        /// <summary>
        /// These are assigned only in Init, so Init has to run before the form closes, because the
        /// closing handler reads all three.
        /// </summary>
        private ControlCollectionAutoComplete<DevExpress.XtraEditors.MemoEdit> _местоПоставкиControlCollectionAutoComplete;
        private ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit> _кодКладрControlCollectionAutoComplete;
        private ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit> _кодГарControlCollectionAutoComplete;

        #region Членство в интерфейсе IМестоПоставкиMappingView-а
        /// <summary>
        /// Each property forwards to the inner control on every read and caches nothing here.
        /// </summary>
        public IDataSource<string> МестоПоставки
        {
            get
            {
                return местоПоставкиControl.МестоПоставки;
            }
        }

        public IDataSource<string> КодКладр
        {
            get
            {
                return местоПоставкиControl.КодКладр;
            }
        }

        public IDataSource<string> GALLAVOGuid
        {
            get
            {
                return местоПоставкиControl.GALLAVOGuid;
            }
        }

        public IDataSource<string> GALLAVOAddress
        {
            get
            {
                return местоПоставкиControl.GALLAVOAddress;
            }
        }

        public IDataSource<string> КодСтраныНеРФ
        {
            get
            {
                return местоПоставкиControl.КодСтраныНеРФ;
            }
        }
        #endregion

        public МестоПоставкиEditView()
        {
            InitializeComponent();
            // The handler is attached in the constructor, so cleanup runs on every close, whatever
            // the dialog result.
            FormClosing += МестоПоставкиEditView_FormClosing;
        }

        void МестоПоставкиEditView_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveAutoCompleteAndRemoveControls();
        }

        private void SaveAutoCompleteAndRemoveControls()
        {
            // Only an OK result updates the shared collections, so values from a cancelled dialog
            // are not stored.
            if (DialogResult == DialogResult.OK)
            {
                _местоПоставкиControlCollectionAutoComplete.UpdateAndGetToolTips();
                _кодГарControlCollectionAutoComplete.UpdateAndGetToolTips();
            }
            // Removal runs for every result, so the shared collections, which are reused by later
            // dialogs, no longer hold this dialog's editors.
            RemoveFromAutoComplete();
        }

        public void Init(Dictionary<string, Domain.Страна> кодСтранаDictionary, bool useГар, bool useПоставкаНеВРФ, bool useОктмо,
            ControlCollectionAutoComplete<DevExpress.XtraEditors.MemoEdit> местоПоставкиControlCollectionAutoComplete,
            ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit> кодКладрControlCollectionAutoComplete,
            ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit> кодГарControlCollectionAutoComplete)
        {
            местоПоставкиControl.Init(кодСтранаDictionary, useГар, useПоставкаНеВРФ, useОктмо);
            _местоПоставкиControlCollectionAutoComplete = местоПоставкиControlCollectionAutoComplete;
            _кодКладрControlCollectionAutoComplete = кодКладрControlCollectionAutoComplete;
            _кодГарControlCollectionAutoComplete = кодГарControlCollectionAutoComplete;
            // Registration comes after the fields are set, because AddToAutoComplete reads them.
            AddToAutoComplete();
        }

        private void AddToAutoComplete()
        {
            _местоПоставкиControlCollectionAutoComplete.AddControl(местоПоставкиControl.МестоПоставкиMemoEdit);
            _кодКладрControlCollectionAutoComplete.AddControl(местоПоставкиControl.КодКладрTextEdit);
            _кодГарControlCollectionAutoComplete.AddControl(местоПоставкиControl.КодГарTextEdit);
        }
        /// <summary>
        /// Unregisters exactly the three editors that AddToAutoComplete registered.
        /// </summary>
        private void RemoveFromAutoComplete()
        {
            _местоПоставкиControlCollectionAutoComplete.RemoveControl(местоПоставкиControl.МестоПоставкиMemoEdit);
            _кодКладрControlCollectionAutoComplete.RemoveControl(местоПоставкиControl.КодКладрTextEdit);
            _кодГарControlCollectionAutoComplete.RemoveControl(местоПоставкиControl.КодГарTextEdit);
        }
    }
}
