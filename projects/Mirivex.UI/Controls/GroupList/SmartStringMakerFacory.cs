/*
 * Builds a maker that trims text and replaces each run of line breaks with the given string.
 */
namespace Mirivex.Controls.GroupList
{
	public static class SmartStringMakerFaсtory
	{
		public static ISmartStringMaker Singleline(string replaceCaretsWith = "   ")
		{
			return new SmartStringStrategy {Trim=true, ReplaceCarets=true, ReplaceCaretsWith=replaceCaretsWith}.ToSmartStringMaker();
		}
	}
}
