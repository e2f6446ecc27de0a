/*
 * Keeps a WinForms text box holding a decimal number whose text is rebuilt after each edit instead
 * of being edited by the native control: typed characters, Backspace and Delete, paste and sign
 * toggling are all intercepted. The editing methods read the text through the private Text getter,
 * which maps the culture's separators and sign to ',', ' ' and '-'. They split it into integer
 * digits and fraction digits, apply the change, trim the fraction to РазмерДробнойЧасти digits,
 * regroup the integer digits in threes and write the result back through the Text setter, which
 * maps the characters back. The caret is restored by counting from the end of the rebuilt text,
 * then shifted for inserted group separators and the sign. Copy, cut and paste arrive through
 * ProcessCmdKey or WndProc and share WmCopy and WmPaste, and the focus handlers select the whole
 * value on entry.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Mirivex.Controls
{
    [Obsolete("Надо отказаться и полностью перейти на devexpress'овский TextEdit")]
    public class DecimalTextBox : MirivexTextBox
    {
        private const int WM_COPY = 0x0301; //769 WindowsMessages.WM_COPY
        private const int WM_CUT = 0x0300; //768 WindowsMessages.WM_CUT
        private const int WM_PASTE = 0x0302; //770 WindowsMessages.WM_PASTE
        private const int WM_CONTEXTMENU = 0x007B; //123

        /// <summary>
        /// Fixed characters used by all parsing in this class; the Text property converts them to
        /// and from the current culture, so the edit logic never meets culture-specific separators.
        /// </summary>
        private const char DecimalSeparator = ',';
        private const char GroupSeparator = ' ';
        private const char NegativeSign = '-';

        /// <summary>
        /// When false the value is never blank: the fraction is padded with zeros, the separator is
        /// always written and Delete inside the fraction writes '0' instead of removing the digit.
        /// </summary>
        private bool allowNull = false;

        private IContainer components;

        /// <summary>
        /// Определяет размер дробной части после округления
        /// </summary>
        public int РазмерДробнойЧасти
        {
            get
            {
                return размерДробнойЧасти;
            }
            set
            {
                размерДробнойЧасти = value;
            }
        }
        /// <summary>
        /// Expected to be zero or more: a negative value makes the fraction trimming in the editing
        /// methods call StringBuilder.Remove with a negative index, which throws. Changing it does
        /// not reformat the current text; the next edit trims or pads the fraction.
        /// </summary>
        private int размерДробнойЧасти = 2;

        /// <summary>
        /// Clipboard text is accepted only as a whole: an optional leading '-', at least one digit
        /// or space character, then an optional '.' or ',' followed by digits only. "-1 234.5" and
        /// "12." match, while ",5", "1e5" and "1,2,3" do not, so such pastes are ignored.
        /// </summary>
        string pastePattern = @"^-?[\d  ]+[.,]?[\d]*$";

        /// <summary>
        /// Set once the field has been entered and its text selected, so only the first mouse-up
        /// after a mouse entry selects everything; OnLeave clears it.
        /// </summary>
        private bool focused = false;

        public DecimalTextBox() : base()
        {
            // Alignment is set through base because the TextAlign declared in this class has no
            // setter.
            base.TextAlign = HorizontalAlignment.Right;
            // Setting true skips the normalization in the AllowNull setter, so construction leaves
            // the text as it is.
            AllowNull = true;
        }

        /// <summary>
        /// Показывает, разрешено ли Text пустая строка
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowNull
        {
            get { return allowNull; }
            set
            {
                // Switching to false normalizes the current text so it is never blank: base.Text
                // is parsed with the current culture and re-formatted with "N" and the fraction
                // size. For example, 1234.5 with size 2 becomes "1,234.50" under en-US.
                if (!value)
                {
                    decimal d;
                    if (Decimal.TryParse(base.Text, out d))
                    {
                        base.Text = d.ToString("N" + РазмерДробнойЧасти.ToString());
                    }
                    else
                    {
                        // Text that does not parse, an empty box included, becomes zero with every
                        // fraction digit: with size 2 this builds "0,00", and the setter turns ','
                        // into the culture's decimal separator.
                        Text = "0,";
                        for (int i = 0; i < РазмерДробнойЧасти; i++)
                        {
                            Text += "0";
                        }
                    }
                }
                allowNull = value;
            }
        }

        /// <summary>
        /// These get-only members hide the base ones from the designer and IntelliSense and report
        /// fixed values (single line, no password character, no autocomplete), matching the
        /// one-number editing logic. Code holding a TextBox reference still reaches the base
        /// properties.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool Multiline
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new char PasswordChar
        {
            get
            {
                return '\0';
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new AutoCompleteMode AutoCompleteMode
        {
            get
            {
                return AutoCompleteMode.None;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new AutoCompleteSource AutoCompleteSource
        {
            get
            {
                return AutoCompleteSource.None;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new HorizontalAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }
        }

        /// <summary>
        /// Hides the base Text. The getter, private to this class, returns the text with the
        /// culture's group separator, decimal separator and negative sign replaced by ' ', ',' and
        /// '-'. The setter maps them back before assigning base.Text. Each editing method reads and
        /// writes through this pair, so its character checks stay culture independent.
        /// </summary>
        public new string Text
        {
            private get
            {
                return base.Text.Replace(NumberFormatInfo.CurrentInfo.NumberGroupSeparator, GroupSeparator.ToString()).Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, DecimalSeparator.ToString()).Replace(NumberFormatInfo.CurrentInfo.NegativeSign, NegativeSign.ToString());
            }
            set
            {
                base.Text = value.Replace(DecimalSeparator.ToString(), NumberFormatInfo.CurrentInfo.NumberDecimalSeparator).Replace(GroupSeparator.ToString(), NumberFormatInfo.CurrentInfo.NumberGroupSeparator).Replace(NegativeSign.ToString(), NumberFormatInfo.CurrentInfo.NegativeSign);
            }
        }
        /// <summary>
        /// Backspace and Delete are carried out here by rebuilding the text from digit counts, so
        /// positions survive regrouping; the typed character that Backspace also produces is
        /// swallowed by OnKeyPress.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (ReadOnly)
            {
                return;
            }
            base.OnKeyDown(e);
            // Only Backspace and Delete go further; other keys, such as the arrows, return after
            // the base handler and keep native behaviour.
            if (e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete)
            {
                return;
            }
            // Marking the key handled keeps the base control from acting on it; with Ctrl, Shift
            // or Alt held, Backspace and Delete then change nothing.
            e.Handled = true;
            if ((e.Modifiers & Keys.Modifiers) != 0)
            {
                return;
            }
            // With AllowNull and the caret just before ',', Delete removes only the separator,
            // merging the fraction into the integer digits. The caret keeps its distance from the
            // end: for "12|,5", i = 1, the text becomes "125" and the caret goes to 3 - 1 = 2.
            if (AllowNull && e.KeyCode == Keys.Delete && SelectionLength == 0 && SelectionStart < Text.Length && Text[SelectionStart] == DecimalSeparator)
            {
                int i = Text.Length - SelectionStart - 1;

                Text = Text.Remove(SelectionStart, 1);
                SelectionStart = Text.Length - i;
                SelectionLength = 0;
                return;
            }
            // Backspace right after a leading '-' removes the sign (Replace drops every '-') and
            // puts the caret at the start.
            if (e.KeyCode == Keys.Back && SelectionLength == 0 && SelectionStart == 1 && Text[0] == NegativeSign)
            {
                Text = Text.Replace(NegativeSign.ToString(), "");
                SelectionStart = 0;
                SelectionLength = 0;
                return;
            }
            // Delete just before a leading '-' removes the sign and leaves the digits alone.
            if (e.KeyCode == Keys.Delete && SelectionLength == 0 && SelectionStart == 0 && Text.Length > 0 && Text[0] == NegativeSign)
            {
                Text = Text.Replace(NegativeSign.ToString(), "");
                return;
            }
            // sb gets the integer digits without sign or group separators and sbfr the characters
            // after ','; the edited number is rebuilt from these two parts.
            StringBuilder sb = new StringBuilder();
            StringBuilder sbfr = new StringBuilder();
            string s = Text;

            bool decimalSeparatorFound = s.IndexOf(DecimalSeparator) >= 0;
            // The sign is kept unless the selection covers it, in which case the deletion takes it
            // away.
            bool negSignFound = s.IndexOf(NegativeSign) >= 0 && SelectedText.IndexOf(NegativeSign) < 0;

            // otstup and start count digits before the selection start and end. separatorOtstup
            // starts as the digit count after the selection end and is adjusted by the branches
            // below, so that at the end the caret goes that many characters before the end of the
            // ungrouped text. For "1 2|34", otstup = start = 2 and separatorOtstup = 2.
            int otstup = s.Substring(0, SelectionStart).Replace(NegativeSign.ToString(), "").Replace(GroupSeparator.ToString(), "").Replace(DecimalSeparator.ToString(), "").Length;
            int start = s.Substring(0, SelectionStart + SelectionLength).Replace(NegativeSign.ToString(), "").Replace(GroupSeparator.ToString(), "").Replace(DecimalSeparator.ToString(), "").Length;
            int separatorOtstup = s.Replace(GroupSeparator.ToString(), "").Replace(NegativeSign.ToString(), "").Replace(DecimalSeparator.ToString(), "").Length - start;

            if (decimalSeparatorFound)
            {
                sb.Append(s.Substring(0, s.IndexOf(DecimalSeparator)).Replace(NegativeSign.ToString(), "").Replace(GroupSeparator.ToString(), string.Empty));
                sbfr.Append(s.Substring(s.IndexOf(DecimalSeparator) + 1, s.Length - (s.IndexOf(DecimalSeparator) + 1)));
            }
            else
            {
                sb.Append(s.Replace(NegativeSign.ToString(), "").Replace(GroupSeparator.ToString(), string.Empty));
            }

            // From here the flag means the separator survives: it is cleared when Backspace sits
            // just after ',' or Delete just before it.
            decimalSeparatorFound = decimalSeparatorFound && (e.KeyCode == Keys.Back && (SelectionStart == 0 || Text[SelectionStart - 1] != DecimalSeparator) || e.KeyCode == Keys.Delete && SelectionStart <= Text.Length && (SelectionStart == Text.Length || Text[SelectionStart] != DecimalSeparator));

            // A selection removes its digits. Comparing otstup and start with sb.Length tells
            // whether the range lies in the fraction, begins at the boundary, spans ',' or lies in
            // the integer part.
            if (SelectionLength > 0)
            {
                if (otstup > sb.Length)
                {
                    int i1 = otstup - sb.Length;

                    sbfr.Remove(i1, start - otstup);
                }
                else if (otstup == sb.Length)
                {
                    if (start > otstup)
                    {
                        sbfr.Remove(0, start - otstup);
                    }
                }
                else if (start > sb.Length)
                {
                    int i1 = start - sb.Length;

                    sb.Remove(otstup, sb.Length - otstup);
                    sbfr.Remove(0, i1);
                }
                else
                {
                    sb.Remove(otstup, start - otstup);
                }
            }
            else if (e.KeyCode != Keys.Delete || otstup != s.Length)
            {
                if (e.KeyCode != Keys.Back || otstup != 0)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        // At or past the integer digits, Delete acts on fraction digit otstup -
                        // sb.Length. With AllowNull false that digit is overwritten by '0' so the
                        // width stays fixed: "12,|50" becomes "12,00" with the caret at 5 - 1 = 4.
                        if (otstup >= sb.Length)
                        {
                            int i1 = otstup - sb.Length;

                            if (i1 != sbfr.Length)
                            {
                                if (!AllowNull)
                                {
                                    sbfr[i1] = '0';
                                }
                                else
                                {
                                    sbfr.Remove(i1, 1);
                                }
                            }
                            separatorOtstup--;
                        }
                        else
                        {
                            sb.Remove(otstup, 1);
                            if (!decimalSeparatorFound)
                            {
                                separatorOtstup--;
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.Back)
                    {
                        // Backspace acts on the digit before the caret, so the index moves back
                        // first. Removing an integer digit while ',' remains adds one to
                        // separatorOtstup for the separator to the caret's right. For "1 2|34", sb
                        // becomes "134" and the caret goes to 3 - 2 = 1.
                        otstup--;
                        if (otstup >= sb.Length)
                        {
                            int i1 = otstup - sb.Length;
                            sbfr.Remove(i1, 1);
                        }
                        else
                        {
                            sb.Remove(otstup, 1);
                            if (decimalSeparatorFound)
                            {
                                separatorOtstup++;
                            }
                        }
                    }
                }
            }
            if (!AllowNull && sb.Length == 0)
            {
                sb.Append("0");
            }
            StringBuilder res = new StringBuilder();
            res.Append(sb);
            // The separator is written whenever AllowNull is false; otherwise only if it survived
            // the deletion and was not inside the selection.
            if (!AllowNull || !SelectedText.Contains(DecimalSeparator.ToString()) && decimalSeparatorFound)
            {
                res.Append(DecimalSeparator);
            }

            // Padding keeps exactly РазмерДробнойЧасти fraction digits when blanks are not
            // allowed; each added zero lies right of the caret, so separatorOtstup grows with it.
            if (!AllowNull)
            {
                while (sbfr.Length < РазмерДробнойЧасти)
                {
                    sbfr.Append("0");
                    separatorOtstup++;
                }
            }
            if (sbfr.Length > РазмерДробнойЧасти) { sbfr.Remove(РазмерДробнойЧасти, sbfr.Length - РазмерДробнойЧасти); }
            res.Append(sbfr);
            if (separatorOtstup < 0) { separatorOtstup = 0; }
            // Caret position in the ungrouped, unsigned text, counted back from its end.
            int sel = res.ToString().Length - separatorOtstup;

            StringBuilder sb2 = new StringBuilder();
            sb2.Append(sb.Replace(NegativeSign.ToString(), ""));
            // If the separator was deleted while fraction digits remain, those digits join the
            // integer part before grouping and are cut from the end of res.
            if (AllowNull && !decimalSeparatorFound && sbfr.Length > 0)
            {
                sb2.Append(sbfr);
                res.Remove(res.Length - sbfr.Length, sbfr.Length);
            }

            int res2Len = sb2.Length;
            int sel2 = 0;
            // Walks sb2 from its end and inserts a space before every third digit counted from the
            // right, never at either end; sel2 counts spaces at or before the caret. For
            // "1234567", spaces go in at 4 and then at 1, giving "1 234 567".
            for (int i = res2Len, j = 0; i >= 0; i--, j++)
            {
                if (i != res2Len && i != 0 && j % 3 == 0)
                {
                    sb2.Insert(i, GroupSeparator);
                    if (i <= sel) sel2++;
                }
            }
            sel += sel2;
            if (sb.Length > 0)
            {
                // Only the integer digits at the start of res are swapped for their grouped form;
                // the separator and fraction stay as they are.
                res.Replace(sb.ToString(), sb2.ToString(), 0, sb.Length);
            }
            else if (!decimalSeparatorFound && sbfr.Length > 0)
            {
                res.Append(sb2);
            }

            // The sign is put back last and shifts the caret one place right.
            if (negSignFound)
            {
                sel++;
                res.Insert(0, NegativeSign);
            }

            if (sel < 0) sel = 0;

            Text = res.ToString();
            SelectionStart = sel;
            SelectionLength = 0;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (ReadOnly)
            {
                return;
            }
            // Every character is marked handled, so the native control never inserts text itself.
            // Digits, '-' and ',' are accepted, with '.', '/' and '?' taken as ','; anything else,
            // including Backspace's character, is dropped.
            e.Handled = true;
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != NegativeSign && e.KeyChar != DecimalSeparator && e.KeyChar != '.' && e.KeyChar != '/' && e.KeyChar != '?')
            {
                return;
            }
            if (e.KeyChar == '.' || e.KeyChar == '/' || e.KeyChar == '?')
            {
                e.KeyChar = DecimalSeparator;
            }
            StringBuilder sb = new StringBuilder();
            StringBuilder sbfr = new StringBuilder();
            string s = Text;
            bool decimalSeparatorFound = s.IndexOf(DecimalSeparator) >= 0;
            bool negSignFound = s.IndexOf(NegativeSign) >= 0;

            // A second ',' only moves the caret to just after the existing separator.
            if (decimalSeparatorFound && e.KeyChar == DecimalSeparator)
            {
                SelectionStart = s.IndexOf(DecimalSeparator) + 1;
                SelectionLength = 0;
                return;
            }
            // '-' toggles the sign from any caret position and keeps the selection length; the
            // caret moves with the text but never below 0.
            if (e.KeyChar == NegativeSign)
            {
                int cursor = SelectionStart;
                int tmpSelectionLength = SelectionLength;

                if (negSignFound)
                {
                    Text = s.Replace(NegativeSign.ToString(), "");
                    cursor--;
                }
                else
                {
                    Text = NegativeSign + s;
                    cursor++;
                }
                if (cursor < 0) cursor = 0;
                SelectionStart = cursor;
                SelectionLength = tmpSelectionLength;
                return;
            }
            // From here negSignFound means the sign survives: a selection that contains it is
            // replaced along with the digits.
            negSignFound = (SelectedText.IndexOf(NegativeSign) < 0) & negSignFound;

            // Same digit-only offsets as in OnKeyDown: digits before the selection start and end,
            // and digits after the selection end.
            int otstup = s.Substring(0, SelectionStart).Replace(NegativeSign.ToString(), "").Replace(GroupSeparator.ToString(), "").Replace(DecimalSeparator.ToString(), "").Length;
            int start = s.Substring(0, SelectionStart + SelectionLength).Replace(NegativeSign.ToString(), "").Replace(GroupSeparator.ToString(), "").Replace(DecimalSeparator.ToString(), "").Length;
            int separatorOtstup = s.Replace(GroupSeparator.ToString(), "").Replace(NegativeSign.ToString(), "").Replace(DecimalSeparator.ToString(), "").Length - start;

            if (decimalSeparatorFound)
            {
                sb.Append(s.Substring(0, s.IndexOf(DecimalSeparator)).Replace(NegativeSign.ToString(), "").Replace(GroupSeparator.ToString(), string.Empty));
                sbfr.Append(s.Substring(s.IndexOf(DecimalSeparator) + 1, s.Length - (s.IndexOf(DecimalSeparator) + 1)));
            }
            else if (e.KeyChar == DecimalSeparator)
            {
                // Typing ',' where none exists splits the digits at the caret, and the caret is
                // placed as many fraction digits from the end as are kept. "12|3456" with size 2
                // becomes "12,34", the later digits being dropped, and the caret lands after ','.
                sb.Append(s.Substring(0, SelectionStart).Replace(NegativeSign.ToString(), "").Replace(GroupSeparator.ToString(), "").Replace(DecimalSeparator.ToString(), ""));
                sbfr.Append(s.Substring(SelectionStart).Replace(GroupSeparator.ToString(), "").Replace(DecimalSeparator.ToString(), ""));
                separatorOtstup = sbfr.Length > РазмерДробнойЧасти ? РазмерДробнойЧасти : sbfr.Length;
            }
            else
            {
                sb.Append(s.Replace(NegativeSign.ToString(), "").Replace(GroupSeparator.ToString(), string.Empty));
            }

            // Caret inside the fraction: the selected fraction digits are replaced by the typed
            // digit.
            if (otstup > sb.Length)
            {
                int j = otstup - sb.Length;
                sbfr.Remove(j, start - otstup);
                if (char.IsDigit(e.KeyChar))
                {
                    sbfr.Insert(j, e.KeyChar);
                    separatorOtstup--;
                }
            }
            else if (otstup == sb.Length)
            {
                if (start > otstup)
                {
                    sbfr.Remove(0, start - otstup);
                    separatorOtstup++;
                }
                // Caret at the boundary: before ',' or with no ',' the digit extends the integer
                // part, after ',' it goes first in the fraction. With size 2, typing 9 in "12,|34"
                // gives "934", trimmed to "12,93" with the caret at 5 - 1 = 4, so a full fraction
                // is overwritten.
                if (s.IndexOf(DecimalSeparator) < 0 || s.IndexOf(DecimalSeparator) == SelectionStart)
                {
                    if (char.IsDigit(e.KeyChar))
                    {
                        // "1 234|" plus 5 gives "12345", regrouped to "12 345" with the caret at 5
                        // + 1 = 6.
                        sb.Append(e.KeyChar);
                        if (separatorOtstup != 0)
                        {
                            separatorOtstup++;
                        }
                    }
                }
                else if (char.IsDigit(e.KeyChar))
                {
                    sbfr.Insert(0, e.KeyChar);
                    separatorOtstup--;
                }
            }
            else if (start > sb.Length)
            {
                // A selection spanning ',' loses both its integer tail and its fraction head, and
                // the digit goes at the selection start.
                int j = start - sb.Length;
                sb.Remove(otstup, sb.Length - otstup);
                sbfr.Remove(0, j);
                if (char.IsDigit(e.KeyChar))
                {
                    sb.Insert(otstup, e.KeyChar);
                }
            }
            else
            {
                // Within the integer part, a ',' present lies right of the caret, so
                // separatorOtstup counts it.
                sb.Remove(otstup, start - otstup);
                if (char.IsDigit(e.KeyChar))
                {
                    sb.Insert(otstup, e.KeyChar);
                    if (decimalSeparatorFound)
                    {
                        separatorOtstup++;
                    }
                }
            }
            // Leading zeros go but one digit is kept, so "0" followed by 7 becomes "7" while a
            // lone "0" stays.
            while (sb.Length > 1 && sb[0] == '0')
            {
                sb.Remove(0, 1);
            }
            if (!AllowNull)
            {
                while (sbfr.Length < РазмерДробнойЧасти)
                {
                    sbfr.Append("0");
                    separatorOtstup++;
                }
            }
            if (sbfr.Length > РазмерДробнойЧасти) { sbfr.Remove(РазмерДробнойЧасти, sbfr.Length - РазмерДробнойЧасти); }
            // Without AllowNull, a value with fraction digits always shows an integer digit,
            // giving "0,5" rather than ",5".
            if (!AllowNull && sb.Length == 0 && sbfr.Length > 0)
            {
                sb.Append("0");
            }
            StringBuilder res = new StringBuilder();
            res.Append(sb);
            // With AllowNull the separator is dropped when it was inside the replaced selection,
            // or when there was none and ',' was not typed; otherwise it is written and the flag
            // records that.
            if (AllowNull && (SelectedText.Contains(DecimalSeparator.ToString()) || (!decimalSeparatorFound && e.KeyChar != DecimalSeparator)))
            {
                decimalSeparatorFound = false;
            }
            else
            {
                decimalSeparatorFound = true;
                res.Append(DecimalSeparator);
            }
            res.Append(sbfr);
            if (separatorOtstup < 0) { separatorOtstup = 0; }
            int sel = res.ToString().Length - separatorOtstup;

            StringBuilder sb2 = new StringBuilder();
            sb2.Append(sb.Replace(NegativeSign.ToString(), ""));
            // Fraction digits left after the separator was dropped join the integer part before
            // grouping.
            if (!decimalSeparatorFound && sbfr.Length > 0)
            {
                sb2.Append(sbfr);
                res.Remove(res.Length - sbfr.Length, sbfr.Length);
            }

            int res2Len = sb2.Length;
            int sel2 = 0;
            for (int i = res2Len, j = 0; i >= 0; i--, j++)
            {
                if (i != res2Len && i != 0 && j % 3 == 0)
                {
                    sb2.Insert(i, GroupSeparator);
                    if (i <= sel) sel2++;
                }
            }
            sel += sel2;
            if (sb.Length > 0)
            {
                res.Replace(sb.ToString(), sb2.ToString(), 0, sb.Length);
            }
            if (negSignFound)
            {
                sel++;
                res.Insert(0, NegativeSign);
            }
            Text = res.ToString();
            SelectionStart = sel < 0 ? 0 : sel;
            SelectionLength = 0;
        }

        /// <summary>
        /// Only shortcuts the base did not consume are handled. Ctrl+C and Ctrl+V go to WmCopy and
        /// WmPaste, Ctrl+X copies and then, if editable, calls ResetText, and Ctrl+A selects all.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool retValue = base.ProcessCmdKey(ref msg, keyData);
            if (retValue == false)
            {
                if (keyData == (Keys.C | Keys.Control))
                {
                    WmCopy();
                    retValue = true;
                }
                else if (keyData == (Keys.V | Keys.Control))
                {
                    WmPaste();
                    retValue = true;
                }
                else if (keyData == (Keys.X | Keys.Control))
                {
                    WmCopy();
                    if (!ReadOnly)
                    {
                        ResetText();
                    }
                    retValue = true;
                }
                else if (keyData == (Keys.A | Keys.Control))
                {
                    SelectAll();
                    retValue = true;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Clipboard messages go to the same helpers as the shortcuts, so copy, cut and paste
        /// follow the same rules however they are sent. WM_CONTEXTMENU is swallowed, so no context
        /// menu appears; message 8465 is also kept from the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_PASTE:
                    WmPaste();
                    break;
                case WM_COPY:
                    WmCopy();
                    break;
                case WM_CUT:
                    WmCopy();
                    if (!ReadOnly)
                    {
                        ResetText();
                    }
                    break;
                case WM_CONTEXTMENU:
                case 8465:
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// Copies the selection, or the whole text when nothing is selected, in the internal form
        /// with ',' and spaces; the guard keeps an empty string away from Clipboard.SetText, which
        /// rejects it.
        /// </summary>
        private void WmCopy()
        {
            if (Text.Length > 0 || SelectedText.Length > 0)
            {
                Clipboard.SetText(SelectionLength == 0 ? Text : SelectedText);
            }
        }

        /// <summary>
        /// Merges a number from the clipboard into the current text at the selection. It uses the
        /// same digit-offset scheme as OnKeyPress but inserts whole integer and fraction parts.
        /// </summary>
        private void WmPaste()
        {
            if (ReadOnly)
            {
                return;
            }
            string data = Clipboard.GetText(TextDataFormat.Text);
            Regex reg = new Regex(pastePattern);
            if (!reg.Match(data).Success)
            {
                return;
            }
            // After validation, '.' is accepted as the separator by turning it into ','.
            data = data.Replace('.', DecimalSeparator);

            bool negSignFound = data.IndexOf(NegativeSign) >= 0;
            bool decimalSeparatorFound = data.IndexOf(DecimalSeparator) >= 0;
            var sbData = new StringBuilder();
            var sbDataFr = new StringBuilder();
            if (decimalSeparatorFound)
            {
                sbData.Append(data.Substring(0, data.IndexOf(DecimalSeparator)).Replace(NegativeSign.ToString(), "").Replace(" ", "").Replace(" ", ""));
                sbDataFr.Append(data.Substring(data.IndexOf(DecimalSeparator) + 1, data.Length - (data.IndexOf(DecimalSeparator) + 1)));
            }
            else
            {
                sbData.Append(data.Replace(NegativeSign.ToString(), "").Replace(" ", "").Replace(" ", ""));
            }
            // thisDecSepFound and thisNegSignFound describe the current text;
            // decimalSeparatorFound and negSignFound describe the pasted one.
            bool thisDecSepFound = Text.IndexOf(DecimalSeparator) >= 0;
            bool thisNegSignFound = Text.IndexOf(NegativeSign) >= 0;
            int otstup = Text.Substring(0, SelectionStart).Replace(NegativeSign.ToString(), "").Replace(GroupSeparator.ToString(), "").Replace(DecimalSeparator.ToString(), "").Length;
            int start = Text.Substring(0, SelectionStart + SelectionLength).Replace(NegativeSign.ToString(), "").Replace(GroupSeparator.ToString(), "").Replace(DecimalSeparator.ToString(), "").Length;
            int separatorOtstup = Text.Replace(GroupSeparator.ToString(), "").Replace(NegativeSign.ToString(), "").Replace(DecimalSeparator.ToString(), "").Length - start;
            StringBuilder sb = new StringBuilder();
            StringBuilder sbfr = new StringBuilder();
            if (thisDecSepFound)
            {
                sb.Append(Text.Substring(0, Text.IndexOf(DecimalSeparator)).Replace(NegativeSign.ToString(), "").Replace(GroupSeparator.ToString(), ""));
                sbfr.Append(Text.Substring(Text.IndexOf(DecimalSeparator) + 1, Text.Length - (Text.IndexOf(DecimalSeparator) + 1)));
            }
            else
            {
                sb.Append(Text.Replace(NegativeSign.ToString(), "").Replace(GroupSeparator.ToString(), string.Empty));
            }

            // Caret inside the fraction: pasted integer and fraction digits are both inserted
            // there, and separatorOtstup shrinks by the digits added, not below 0.
            if (otstup > sb.Length)
            {
                int cursor = otstup - sb.Length;
                sbfr.Remove(cursor, start - otstup);
                int j = sbfr.Length;

                if (sbData.Length > 0)
                {
                    sbfr.Insert(cursor, sbData);
                }
                sbfr.Insert(cursor + sbData.Length, sbDataFr);
                separatorOtstup -= sbfr.Length - j;
                if (separatorOtstup < 0)
                {
                    separatorOtstup = 0;
                }
            }
            else if (otstup == sb.Length)
            {
                if (start > otstup)
                {
                    sbfr.Remove(0, start - otstup);
                    separatorOtstup++;
                }
                // Before ',' or with no ',', pasted integer digits extend sb and the pasted
                // fraction goes in front of sbfr; after ',', all pasted digits go in front of the
                // fraction.
                if (Text.IndexOf(DecimalSeparator) < 0 || Text.IndexOf(DecimalSeparator) == SelectionStart)
                {
                    sb.Append(sbData);
                    if (sbDataFr.Length > 0)
                    {
                        sbfr.Insert(0, sbDataFr);
                    }
                    if (separatorOtstup != 0)
                    {
                        separatorOtstup++;
                    }
                }
                else
                {
                    if (sbData.Length > 0)
                    {
                        sbfr.Insert(0, sbData);
                    }
                    sbfr.Insert(sbData.Length, sbDataFr);
                    separatorOtstup -= sbDataFr.Length;
                    if (separatorOtstup < 0)
                    {
                        separatorOtstup = 0;
                    }
                }
            }
            else if (start > sb.Length)
            {
                // A selection spanning ',' has its integer tail replaced by the pasted integer
                // digits and its fraction head by the pasted fraction.
                int num = start - sb.Length;
                sb.Remove(otstup, sb.Length - otstup);
                sb.Append(sbData);
                sbfr.Remove(0, num);
                sbfr.Insert(0, sbDataFr);
                separatorOtstup--;
                if (separatorOtstup < 0)
                {
                    separatorOtstup = 0;
                }
            }
            else
            {
                sb.Remove(otstup, start - otstup);
                sb.Insert(otstup, sbData);
                sb.Insert(otstup + sbData.Length, sbDataFr);
            }

            // All leading zeros are stripped, then one "0" is restored only when fraction digits
            // exist. Pasting "007,5" into an empty box gives "7,5" with the caret at the end.
            while (sb.Length > 0 && sb[0] == '0')
            {
                sb.Remove(0, 1);
            }
            if (sb.Length == 0 && sbfr.Length > 0)
            {
                sb.Append("0");
            }

            StringBuilder sbAll = new StringBuilder();
            sbAll.Append(sb);
            // The separator is written when AllowNull is false, whenever the paste has one, or
            // when digits exist and the current ',' lay outside the selection.
            if (!AllowNull || sb.Length + sbfr.Length > 0 && (decimalSeparatorFound || thisDecSepFound && !SelectedText.Contains(DecimalSeparator.ToString())) || decimalSeparatorFound)
            {
                sbAll.Append(DecimalSeparator);
            }

            if (!AllowNull)
            {
                while (sbfr.Length < РазмерДробнойЧасти)
                {
                    sbfr.Append("0");
                    separatorOtstup++;
                }
            }

            if (sbfr.Length > РазмерДробнойЧасти) { sbfr.Remove(РазмерДробнойЧасти, sbfr.Length - РазмерДробнойЧасти); }

            sbAll.Append(sbfr);

            if (separatorOtstup < 0) separatorOtstup = 0;
            int sel = sbAll.ToString().Length - separatorOtstup;

            StringBuilder sb2 = new StringBuilder();
            sb2.Append(sb.Replace(NegativeSign.ToString(), ""));
            int sb2Len = sb2.Length;
            int sel2 = 0;
            for (int i = sb2Len, j = 0; i >= 0; i--, j++)
            {
                if (i != sb2Len && i != 0 && j % 3 == 0)
                {
                    sb2.Insert(i, GroupSeparator);
                    if (i <= sel) sel2++;
                }
            }
            sel += sel2;
            if (sb.Length > 0)
            {
                sbAll.Replace(sb.ToString(), sb2.ToString(), 0, sb.Length);
            }
            // The result is negative if the current sign lay outside the selection or the paste
            // had '-'; a positive paste never removes an unselected sign.
            if (thisNegSignFound && SelectedText.IndexOf(NegativeSign) < 0 || negSignFound)
            {
                sel++;
                sbAll.Insert(0, NegativeSign);
            }
            Text = sbAll.ToString();
            SelectionStart = sel;
            SelectionLength = 0;
        }


        /// <summary>
        /// Focus gained with no mouse button down selects the whole value; focus that comes with a
        /// click leaves selection to OnMouseUp, after the click has placed the caret.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (MouseButtons != MouseButtons.None)
            {
                return;
            }
            SelectAll();
            focused = true;
        }

        protected override void OnEnter(EventArgs e)
        {
            // Same rule as OnGotFocus, applied when the Enter event arrives.
            base.OnEnter(e);
            if (MouseButtons != MouseButtons.None)
            {
                return;
            }
            SelectAll();
            focused = true;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            focused = false;
        }

        /// <summary>
        /// The first mouse-up after entering selects everything unless the click dragged out a
        /// selection; with focused set, later clicks keep native behaviour until OnLeave.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            if (focused)
            {
                return;
            }
            if (SelectionLength == 0)
            {
                SelectAll();
            }
            focused = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container when one exists, then the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
