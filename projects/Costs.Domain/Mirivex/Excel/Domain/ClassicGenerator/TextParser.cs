/*
 * Expands {token} placeholders in cell text through an ITextTokenResolver and decides what type
 * the resulting cell should have.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	using System;
	using Common;

	public class TextParser
	{
		TokenParser _tokenParser = new TokenParser();

		public TokenParsedResult SubstituteVars(ITextTokenResolver resolver, string template)
		{
			string result = "";
			int i = 0;
			bool hasNotRecognized = false;
			TokenParsedResult resultToken = null;
			int tokenCounter = 0;

			if (!String.IsNullOrEmpty(template.Trim()))
			{
				while (i < template.Length)
				{
					if (template[i] != '{')
					{
						result += template[i];
						hasNotRecognized = true;
					}
					else
					{
						string token = "";
						i++;
						while (i < template.Length && template[i] != '}')
							token += template[i++];

						if (i < template.Length && template[i] == '}')
						{
							// The trimmed token is resolved. Only the last token's parsed result
							// is kept, and it is used only when that token is the cell's sole
							// content.
							var value = resolver.ResolveToken(token.Trim());
							resultToken = _tokenParser.Parse(value);
							result += Convert.ToString(value);
							tokenCounter++;
						}
						else
						{
							// A brace with no closing } is not resolved; it goes into the result
							// as text and marks the cell as mixed.
							result = result + "{" + token + "}";
							hasNotRecognized = true;
						}
					}
					i++;
				}

				// Empty or whitespace-only text gives Blank, and so does text whose tokens all
				// resolved to nothing, such as {missing}.
				if (string.IsNullOrEmpty(result))
				{
					return new TokenParsedResult(TokenParsedType.Blank, null);
				}

				if (tokenCounter == 0)
					return new TokenParsedResult(TokenParsedType.NoTokens, template);

				// A cell made of one token and nothing else keeps that value's type, so "{sum}"
				// can become a number. " {sum}" or "Total {sum}" becomes String, and "={a}+{b}"
				// becomes Formula.
				if (!hasNotRecognized && tokenCounter == 1)
				{
					return resultToken;
				}

				if (result.StartsWith(Commons.FormulaPrefix))
				{
					return new TokenParsedResult(TokenParsedType.Formula, result);
				}

				return new TokenParsedResult(TokenParsedType.String, result);
			}

			return new TokenParsedResult(TokenParsedType.Blank, null);
		}
	}
}
