namespace Mirivex.Excel.Domain.Common
{
	/// <summary>
	/// Flags given after the name in column 0 of a template row; combined as a bit mask.
	/// </summary>
	public enum LineTag 
	{
		/// <summary>
		/// Не использовать автоматический подбор высоты 
		/// </summary>
		NoAutoHeight = 0x0001
	}
}
