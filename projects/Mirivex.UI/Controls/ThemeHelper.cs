using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace Mirivex.Controls
{
	/// <summary>
	/// Функции, описывающие цвета по умолчанию для DevExpress xtraEditors
	/// </summary>
	public static class ThemeHelper
	{
		/// <summary>
		/// Цвет гиперссылки
		/// </summary>
		public static Color GetHyperlinkColor()
		{
			// Reads the colour from the skin of the default look and feel. The given colour is
			// used when the skin does not define it.
			return EditorsSkins.GetSkin(UserLookAndFeel.Default).Colors
				.GetColor(
					EditorsSkins.SkinHyperlinkTextColor, Color.Blue);

		}
		/// <summary>
		/// Цвет недоступных полей ввода (задний фон)
		/// </summary>
		public static Color GetDisabledBackColor()
		{
			return CommonSkins.GetSkin(UserLookAndFeel.Default).Colors.GetColor(
				CommonColors.DisabledControl, Color.Gray);
		}
		/// <summary>
		/// Цвет недоступных полей ввода (цвет символов)
		/// </summary>
		public static Color GetDisabledForeColor()
		{
			// The fallback colours apply only when the active skin lacks the named colour.
			return CommonSkins.GetSkin(UserLookAndFeel.Default).Colors.GetColor(
				CommonColors.DisabledText, Color.LightGray);
		}
	}
}
