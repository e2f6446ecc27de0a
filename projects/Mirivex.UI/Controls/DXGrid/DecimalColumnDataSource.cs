/*
 * Decimal editing source that keeps the raw text it was given, so validation can report empty or
 * unparsable input that never reached Value.
 */
using System.Globalization;
using Mirivex.Clr;

namespace Mirivex.Controls.DXGrid
{
	class DecimalColumnDataSource : ColumnDataSource<decimal>
	{
		private string rawValue;
		private object valueAtEdit;

		protected override void SetEditedValue(object aValue)
		{
			// Null becomes an empty string; text that fails to parse leaves Value as it was, and
			// valueAtEdit records the value that this edit left behind.
			rawValue = aValue == null ? "" : aValue.ToString();
			TryParseAndSetValue(rawValue);
			valueAtEdit = Value;
		}

		private void TryParseAndSetValue(string strNumber)
		{
			decimal tmpValue;
			if (TryParseDecimal(strNumber, out tmpValue))
				Value = tmpValue;
		}

		private static bool TryParseDecimal(string strNumber, out decimal tmpValue)
		{
			// Commas are turned into periods before parsing with the invariant culture, so both
			// "12,5" and "12.5" give 12.5.
			return decimal.TryParse(strNumber.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out tmpValue);
		}

		protected override CheckResult InternalValidate()
		{
			// The raw text only describes Value while Value is still what the last edit left.
			if (rawValue == null || !Equals(Value, valueAtEdit))
				return base.InternalValidate();
			// An empty raw text fails with the required-field message, and unparsable text fails
			// with the number-format message.
			if (string.IsNullOrEmpty(rawValue))
				return CheckResult.Fail("Поле обязательно к заполнению");
			decimal tmpDec;
			if (!TryParseDecimal(rawValue, out tmpDec))
				return CheckResult.Fail("Некорректный формат числа");
			return base.InternalValidate();
		}
	}
}
