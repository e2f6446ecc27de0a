namespace Mirivex.Controls
{
	/// <summary>
	/// Выбор значения без выпадающего списка: read-only text with the "..." (choose) and clear buttons,
	/// the same control as LookupWithoutComboControlRed (whose ShowError/HideError mark the border red).
	/// </summary>
	public class LookupWithoutComboControl : LookupWithoutComboControlRed
	{
	}
}
