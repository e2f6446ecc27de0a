/*
 * Turns option flags into a SmartStringMaker. Trimming runs first, and then each run of CR and LF
 * characters becomes ReplaceCaretsWith.
 */
using System.Text.RegularExpressions;
using Mirivex.Clr;

namespace Mirivex.Controls.GroupList
{
	public class SmartStringStrategy
	{
		public bool Trim { get; set; }
		public bool ReplaceCarets { get; set; }
		public string ReplaceCaretsWith { get; set; }

		public SmartStringStrategy()
		{
			// default
			Trim = true;
			ReplaceCarets = true;
			ReplaceCaretsWith = "   ";
		}

		public ISmartStringMaker ToSmartStringMaker()
		{
			var ssm = new SmartStringMaker();

			if (Trim)
				ssm.Add(s => s?.Trim());

			if (ReplaceCarets)
			{
				var regex = new Regex(@"[\r\n]+", RegexOptions.Compiled);
				// ReplaceCaretsWith is read when the maker runs, not when it is built, so later
				// changes to it take effect.
				ssm.Add(s => regex.Replace(s.NullAsEmpty(), ReplaceCaretsWith));
			}

			return ssm;
		}
	}
}
