/*
 * Formula visitor that replaces each N("token") call in a formula with the value a
 * FormulaDataSourceResolver returns for that token. Only the BuiltInFunction overload acts; the
 * other overloads leave their items alone.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	using System;
	using Common;
	using CSharpJExcel.Jxl.Biff.Formula;

	internal class FormulaTokenResolver : IFormulaVisitor
	{
		private FormulaDataSourceResolver _resolver;
		private TokenParser _tokenParser = new TokenParser();

		public FormulaTokenResolver(FormulaDataSourceResolver resolver)
		{
			_resolver = resolver;
		}

		public void Accept(IFormulaManipulator manipulator, ParseItem item)
		{
			
		}

		public void Accept(IFormulaManipulator manipulator, BuiltInFunction item)
		{
			if(String.Equals(item.FunctionName, "n", StringComparison.InvariantCultureIgnoreCase))
			{
				var operands = item.getOperands();
				// Only N with exactly one string-literal operand is replaced; N over a cell
				// reference or an expression stays as it is.
				if(operands.Length == 1 && operands[0] is StringValue)
				{
					var token = (operands[0] as StringValue).Value;
					object value;
					_resolver(token, out value);
					var parsedToken = _tokenParser.Parse(value);
					Replace(manipulator, parsedToken);
				}

			}
		}

		public void Accept(IFormulaManipulator manipulator, NameRange item)
		{
		}

		public void Accept(IFormulaManipulator manipulator, StringValue item)
		{
		}

		private void Replace(IFormulaManipulator manipulator, TokenParsedResult parsedToken)
		{
			// A value that TokenParser classes as Numeric becomes a number constant. Every other
			// type, dates included, becomes a string constant.
			if(parsedToken.Type == TokenParsedType.Numeric)
			{
				manipulator.Replace(new DoubleValue(Convert.ToDouble(parsedToken.Value)));
			}
			else
			{
				manipulator.Replace(new StringValue(Convert.ToString(parsedToken.Value)));
			}
		}
	}
}
