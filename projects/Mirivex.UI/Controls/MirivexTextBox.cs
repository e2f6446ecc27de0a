/*
 * Restricts a WinForms text box to the format chosen by TextBoxType. Setting TextBoxType or
 * GroupSeparatorSymbol rebuilds a regular expression and the text alignment in InitPattern, and
 * WndProc checks the text against that expression on one window message. Accepted text and its
 * caret position are remembered. Text that fails the check is replaced by the last accepted text,
 * with the caret put back. For the two decimal types the text is first cut to two digits after the
 * first comma.
 */
using System;

namespace Mirivex.Controls
{
    /// <summary>
    /// Text box whose input is held to the pattern of its TextBoxType; until a type or separator is
    /// set, the pattern matches anything and the alignment is the default.
    /// </summary>
    [Obsolete("Не используйте эту фигню. Есть TextEdit от Devexpress")]
    public class MirivexTextBox : System.Windows.Forms.TextBox
    {

        /// <summary>
        /// Selects the pattern and alignment built in InitPattern; Индекс has no case there, so
        /// choosing it keeps whatever pattern and alignment were set before.
        /// </summary>
        public enum MirivexTextBoxType
        {
            /// <summary>
            /// Текст
            /// </summary>
            Text,
            /// <summary>
            /// Целое неотрицательное, ввод окномна позиции курсора
            /// </summary>
            UnsignedInt,
            /// <summary>
            /// Дробное неотрицательное, ввод окном на позиции курсора, и последнии два знака относятся к дробной части
            /// </summary>
            UnsignedDecimal,
            /// <summary>
            /// Дробное, ввод окном на позиции курсора, и последнии два знака относятся к дробной части
            /// </summary>
            Decimal,
            /// <summary>
            /// Целое, ввод окном на позиции курсора
            /// </summary>
            Int,
            /// <summary>
            /// Индекс
            /// </summary>
            Индекс,
        }
        #region ---------------- Functions from Win APIm -------------

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern bool GetCaretPos(out POINT lpPoint);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        public const int EM_CHARFROMPOS = 0x00D7;

        public const int WM_USER = 0x400;
        private struct POINT
        {
            public int x;
            public int y;
        }
        #endregion


        #region ----------------- Private Fields ---------------------

        /// <summary>
        /// Бъффер текста
        /// </summary>
        private string _bufferText = "";

        /// <summary>
        /// Caret position saved with the last accepted text, used to put the caret back when a
        /// rejected edit is undone.
        /// </summary>
        private int _bufferIndex;

        /// <summary>
        /// шаблон
        /// </summary>
        private string _pattern = ".*";
        private bool AllowNull { get; set; }

        private MirivexTextBoxType _textBoxType;
        private string _GroupSeparatorSymbol;

        #endregion




        public string GroupSeparatorSymbol
        {
            get { return _GroupSeparatorSymbol; }
            set
            {
                _GroupSeparatorSymbol = value;
                // Rebuilt at once because the separator is spliced into the decimal patterns.
                InitPattern();
            }
        }
        public MirivexTextBoxType TextBoxType
        {
            get { return _textBoxType; }
            set
            {
                _textBoxType = value;
                InitPattern();
            }
        }

        /// <summary>
        /// Builds _pattern from the current type, the culture's regex-escaped decimal separator and
        /// GroupSeparatorSymbol, and aligns Text left and numbers right. With separator ',' and no
        /// group symbol, UnsignedDecimal accepts "12" and "12,5" but not "12,345". With group
        /// symbol ' ' it accepts "1 234,56" and "123" but not "1234".
        /// </summary>
        private void InitPattern()
        {

            var cs = System.Windows.Forms.Application.CurrentCulture;
            string sepD = System.Text.RegularExpressions.Regex.Escape(cs.NumberFormat.NumberDecimalSeparator); //Десятичный разделитель


            switch (_textBoxType)
            {
                case MirivexTextBoxType.Text:
                    _pattern = ".*";
                    TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                    break;
                case MirivexTextBoxType.UnsignedInt:
                    _pattern = @"^\d*$";
                    TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                    break;
                case MirivexTextBoxType.Int:
                    // Matches the empty string and a lone sign, so '-' can be typed before any
                    // digit.
                    _pattern = @"^[-+]?\d*$";
                    TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                    break;
                case MirivexTextBoxType.UnsignedDecimal:
                    TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                    if (string.IsNullOrEmpty(GroupSeparatorSymbol))

                        _pattern = @"^\d+(?:" + sepD + @"\d{0,2})?$";
                    else

                        _pattern = @"^(?:\d{1,3}" + GroupSeparatorSymbol + @"(\d{3}" + GroupSeparatorSymbol + @")*\d{3}(?:" + sepD +
                            @"\d{0,2})?|\d{1,3}(?:" + sepD + @"\d{0,2})?)$";
                    break;
                case MirivexTextBoxType.Decimal:
                    TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                    // Unlike UnsignedDecimal, digits before the separator are optional here, so
                    // "-" and ",5" are accepted while typing.
                    if (string.IsNullOrEmpty(GroupSeparatorSymbol))

                        _pattern = @"^[-+]?\d*(?:" + sepD + @"\d{0,2})?$";
                    else

                        _pattern = @"^[-+]?(?:\d{1,3}" + GroupSeparatorSymbol + @"(\d{3}" + GroupSeparatorSymbol + @")*\d{3}(?:" + sepD +
                           @"\d{0,2})?|\d{1,3}(?:" + sepD + @"\d{0,2})?)$";
                    break;
            }

        }

        private IntPtr MakeLParam(int wLow, int wHigh)
        {
            // Packs two values into one LPARAM: the low 16 bits of wLow, and wHigh shifted into
            // the high word; x=5, y=3 gives 0x00030005.
            return (IntPtr)((wHigh << 16) | (wLow & 0xffff));
        }

        /// <summary>
        /// Переопределим стандартную процедуру обработки оконных сообщений control
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {

            switch (m.Msg)
            {

                case 8465: // ввод символа
                    if (Text.Length > 0)
                    {
                        #region if /UUU [,0][0]
                        if (_textBoxType == MirivexTextBoxType.UnsignedDecimal || _textBoxType == MirivexTextBoxType.Decimal)
                        {
                            decimal res;
                            if (decimal.TryParse(Text, out res))
                            {
                                // Keeps at most two digits after the first comma and restores the
                                // caret index: "12,345" has its comma at 2, and 2+3=5 is less than
                                // 6, so the text becomes "12,34". Only ',' is searched here, not
                                // the culture separator.
                                if (Text.IndexOf(',') != -1 && Text.IndexOf(',') + 3 < Text.Length)
                                {
                                    var locIndex = SelectionStart;
                                    Text = Text.Substring(0, Text.IndexOf(',') + 3);
                                    SelectionStart = locIndex;
                                }
                            }
                        }
                        #endregion


                        if (System.Text.RegularExpressions.Regex.IsMatch(Text, _pattern))
                        {
                            _bufferText = Text;

                            // определим где стоит курсор
                            POINT ptPoint;
                            if (Environment.OSVersion.Platform != PlatformID.Win32NT) _bufferIndex = SelectionStart; // no user32 off Windows: the caret index itself
                            else {
                            GetCaretPos(out ptPoint);
                            // The edit control turns the caret's pixel position into a character
                            // position; that value is what a rollback restores.
                            _bufferIndex = (int)SendMessage(Handle, EM_CHARFROMPOS, IntPtr.Zero, MakeLParam(ptPoint.x, ptPoint.y));
                            }
                        }
                        else
                        {
                            // Rolls back to the last accepted text; a negative saved index is not
                            // applied, leaving the caret where the text assignment left it.
                            Text = _bufferText;
                            if (_bufferIndex >=0)
                                SelectionStart = _bufferIndex;
                        }

                        break;
                    }



                    // Empty Case
                    _bufferText = "";
                    // Empty text clears the buffer, so a later rejected edit rolls back to an
                    // empty box with the caret at 0.
                    _bufferIndex = 0;

                    break;

            }

            base.WndProc(ref m);
        }


    }
}
