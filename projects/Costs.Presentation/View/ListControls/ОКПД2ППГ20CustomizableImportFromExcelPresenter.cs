/*
 * Maps one Excel column onto ОКПД2 reference entries during import. The property list binds the
 * handle's Окпд2 to a column guessed from its header text, and each cell goes through
 * ConvertToОкпд2, which looks the code up in the service's Actual catalogue. The custom guess
 * rules mark a row as data when any cell holds a two-digits, separator, two-digits pattern.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Costs.Controls;
using Costs.Domain.ПГ20;
using Costs.Domain.ReadonlyСправочники;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.CustomizableImportFromExcel;

namespace Costs.Presentation.View.ListControls
{
    /// <summary>
    /// Per-row container that the import fills; the converted value lands in Окпд2.
    /// </summary>
    public class ОКПД2ППГ20Handle
    {
        public ОКПД2ППГ20 Окпд2 { get; set; }
    }

    public class ОКПД2ППГ20CustomizableImportFromExcelPresenter : CustomizableImportFromExcelPresenter<ОКПД2ППГ20Handle>
    {
        private readonly IОкпд2Service _окпд2Service;

        public ОКПД2ППГ20CustomizableImportFromExcelPresenter(
            ICustomizableImportFromExcelView view,
            IMessageView messageView,
            IОкпд2Service окпд2Service)
            : base(view, messageView)
        {
            _окпд2Service = окпд2Service;
        }

        /// <summary>
        /// Always accepts the column mapping, whatever columns the user matched.
        /// </summary>
        protected override ValidationResult ValidateСопоставлениеСтолбцов()
        {
            return ValidationResult.Ok;
        }

        protected override PropertyInfoList GetPropertyInfoList()
        {
            return new PropertyInfoListBuilder<ОКПД2ППГ20Handle>()
                .Bind(x => x.Окпд2)
                    .Description("ОКПД2")
                    .ConvertFunc(ConvertToОкпд2)
                    .RegexGuessRule("ОКПД2", SearchLocation.Header)
                    .RegexGuessRule("ОКПД", SearchLocation.Header)
                    .RegexGuessRule("^окпд", SearchLocation.Header)
                .InfoList;
        }

        private ConvertResult ConvertToОкпд2(object obj)
        {
            var strValue = ConvertHelper.ObjectToString(obj).Trim();
            // Drops everything from the first hyphen on, so '12.34-5' becomes '12.34'; a hyphen at
            // position 0 is kept, because IndexOf must be greater than zero.
            if (strValue.IndexOf('-') > 0)
                strValue = strValue.Substring(0, strValue.IndexOf('-'));
            // Only codes present in the current catalogue succeed; the result copies Код, and the
            // catalogue's Описание becomes Название.
            if (_окпд2Service.Actual.Contains(strValue))
            {
                var item = _окпд2Service.Actual.GetЭлемент(strValue);
                return ConvertResult.Success(new ОКПД2ППГ20
                {
                    Код = item.Код,
                    Название = item.Описание
                }, obj);
            }

            return ConvertResult.Fail(obj, "Не удалось привести ни к КТРУ ни к ОКПД2");
        }

        protected override IBindingSettingsGuessRules GetBindingSettingsGuessRules()
        {
            return new MyBindingSettingsGuessRules();
        }

        private class MyBindingSettingsGuessRules : BindingSettingsGuessRules
        {
            /// <summary>
            /// The unescaped dot matches any character, so '12.34' and '12-34' both match, anywhere
            /// inside a cell.
            /// </summary>
            private readonly Regex окпд2ГруппаRegex = new Regex(@"\d{2}.\d{2}");

            public override bool GuessDataRow(Record record)
            {
                return record.Cast<object>()
                    .WithEnumerable()
                    .Select(ConvertHelper.ObjectToString)
                    .Any(x => окпд2ГруппаRegex.IsMatch(x));
            }
        }
    }
}
