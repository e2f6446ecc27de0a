using System.Text.RegularExpressions;

namespace Costs.Eis.Upload
{
	/// <summary>
	/// Text of a protocol violation's description as shown to the user: its runs of white space
	/// (line breaks and indents of the protocol's XML) folded into single spaces.
	/// </summary>
	public static class UploadProtocolViolationDescription
	{
		public static string GetDescription(string description)
		{
			if (description == null)
				return null;

			return Regex.Replace(description, @"\s+", " ").Trim();
		}
	}
}
