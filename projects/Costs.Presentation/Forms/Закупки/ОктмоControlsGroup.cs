/*
 * Keeps a single МестоПоставкиИКодКладр in step with three editors. Each editor's TextChanged
 * copies its text into one field of that object, and SetValues copies the fields back into the
 * editors. Validation rules are attached through StringDataSourceEx in the constructor. The place
 * editor and the code editor are also registered for autocomplete, while the КодГар editor is only
 * validated and length-limited. A hyperlink label opens an external site.
 */
using Costs.Controls;
using Costs.Domain.Закупки;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using Costs.NetUtils;


namespace Costs.Presentation.Forms.Закупки
{
    /// <summary>
    /// Single-entry variant: one place with an OKTMO code and a GALLAVO identifier. It stores the code
    /// in the КодКладр field.
    /// </summary>
    public class ОктмоControlsGroup : ICollectionDataSourceConsumer<МестоПоставкиИКодКладр>, IAutoCompleteDataSourceContainer
    {
        private IDataSource _местоПоставкиОктмоStringDataSourceEx;
        private IDataSource _местоПоставкиКодОктмоStringDataSourceEx;
        private StringDataSourceEx _гарDs;

        private readonly DevExpress.XtraEditors.MemoEdit _memoEditМестоПоставкиОктмо;
        private readonly DevExpress.XtraEditors.TextEdit _textEditМестоПоставкиКодОктмо;
        private readonly DevExpress.XtraEditors.TextEdit _textEditМестоПоставкиКодГар;

        private readonly ControlCollectionAutoComplete<DevExpress.XtraEditors.MemoEdit> _местоПоставкиОктмоControlCollectionAutoComplete =
            new ControlCollectionAutoComplete<DevExpress.XtraEditors.MemoEdit>("местоПоставкиMemoEdit");

        private readonly ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit> _местоПоставкиКодОктмоControlCollectionAutoComplete =
            new ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit>("кодОктмоTextEdit");

        /// <summary>
        /// Starts as a new empty object, so GetValues returns one item even before SetValues is
        /// called.
        /// </summary>
        private МестоПоставкиИКодКладр _местоПоставкиИКодОктмо = new МестоПоставкиИКодКладр();

        public ОктмоControlsGroup
        (
            DevExpress.XtraEditors.MemoEdit memoEditМестоПоставкиОктмо,
            DevExpress.XtraEditors.TextEdit textEditМестоПоставкиКодОктмо,
            DevExpress.XtraEditors.TextEdit textEditМестоПоставкиКодГар,
            HyperlinkLabelControl hyperlinkLabelControlМестоПоставкиКодГар
        )
        {
            _memoEditМестоПоставкиОктмо = memoEditМестоПоставкиОктмо;
            _textEditМестоПоставкиКодОктмо = textEditМестоПоставкиКодОктмо;
            _textEditМестоПоставкиКодГар = textEditМестоПоставкиКодГар;

            // Empty text is accepted; otherwise it may hold at most 2000 characters.
            _местоПоставкиОктмоStringDataSourceEx = new StringDataSourceEx(_memoEditМестоПоставкиОктмо).CanBeEmpty()
                    .ValidateMaxLength(2000, "Место поставки должно содержать не более 2000 символов");

            // Empty text passes; otherwise the text must be digits only and exactly 11 characters
            // long, so "1234567890" fails the minimum-length rule.
            _местоПоставкиКодОктмоStringDataSourceEx = new StringDataSourceEx(_textEditМестоПоставкиКодОктмо).CanBeEmpty()
                .ValidateByRegex("^[0-9]*$", "Код ОКТМО должен состоять только из цифр")
                .ValidateMinLength(11, "Код ОКТМО должен состоять из 11 цифр")
                .ValidateMaxLength(11, "Код ОКТМО должен состоять из 11 цифр");

            _гарDs = new StringDataSourceEx(_textEditМестоПоставкиКодГар);
            // Allows only hex digits and hyphens. Together with the 36-character limit below, this
            // fits a GUID written in hyphenated form.
            _гарDs.CanBeEmpty().ValidateByRegex("^[0-9a-fA-F\\-]*$", "Неверный формат");

            _textEditМестоПоставкиКодГар.Properties.MaxLength = 36;

            // Setting Text in SetValues also fires these handlers, which write the same text back
            // into the current object.
            _memoEditМестоПоставкиОктмо.TextChanged += _memoEditМестоПоставкиОктмо_TextChanged;
            _textEditМестоПоставкиКодОктмо.TextChanged += _textEditМестоПоставкиКодОктмо_TextChanged;
            _textEditМестоПоставкиКодГар.TextChanged += _textEditМестоПоставкиКодГар_TextChanged;

            _местоПоставкиОктмоControlCollectionAutoComplete.AddControl(_memoEditМестоПоставкиОктмо);
            _местоПоставкиКодОктмоControlCollectionAutoComplete.AddControl(_textEditМестоПоставкиКодОктмо);

            // The label's click opens a fixed external site; no editor value is passed to it.
            hyperlinkLabelControlМестоПоставкиКодГар.Click += (a, b) => UrlHelper.OpenUrl("https://fias.nalog.ru");
        }

        public ICollection<МестоПоставкиИКодКладр> GetValues()
        {
            // Always one element, even when every editor is empty.
            return new List<МестоПоставкиИКодКладр> { _местоПоставкиИКодОктмо };
        }

        public void SetValues(ICollection<МестоПоставкиИКодКладр> values)
        {
            // Only a collection of exactly one item is taken. For zero or several items, the
            // editors and the stored object stay as they are.
            if(values.Count == 0 || values.Count != 1)
                return;

            // The stored object is replaced before the editors are filled, so the TextChanged
            // handlers write into the new one.
            _местоПоставкиИКодОктмо = values.First();

            _memoEditМестоПоставкиОктмо.Text = _местоПоставкиИКодОктмо.МестоПоставки;
            _textEditМестоПоставкиКодОктмо.Text = _местоПоставкиИКодОктмо.КодКладр;
            _textEditМестоПоставкиКодГар.Text = _местоПоставкиИКодОктмо.GALLAVOGuid;
        }

        private void _memoEditМестоПоставкиОктмо_TextChanged(object sender, EventArgs e)
        {
            _местоПоставкиИКодОктмо.МестоПоставки = _memoEditМестоПоставкиОктмо.Text;
        }

        private void _textEditМестоПоставкиКодОктмо_TextChanged(object sender, EventArgs e)
        {
            _местоПоставкиИКодОктмо.КодКладр = _textEditМестоПоставкиКодОктмо.Text;
        }

        private void _textEditМестоПоставкиКодГар_TextChanged(object sender, EventArgs e)
        {
            _местоПоставкиИКодОктмо.GALLAVOGuid = _textEditМестоПоставкиКодГар.Text;
        }

        /// <summary>
        /// Two sources only; the КодГар editor is not among them.
        /// </summary>
        public IEnumerator<IAutoCompleteDataSource> GetEnumerator()
        {
            yield return _местоПоставкиОктмоControlCollectionAutoComplete;
            yield return _местоПоставкиКодОктмоControlCollectionAutoComplete;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
