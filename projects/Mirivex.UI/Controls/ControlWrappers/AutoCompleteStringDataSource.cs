/*
 * Wraps a DevExpress TextEdit, a WinForms TextBox or a MemoEdit as a string data source that also
 * keeps a history list of earlier values to offer as suggestions. UpdateAndGetToolTips moves the
 * editor's current value to the front of that list and returns it without duplicates. SetToolTips
 * replaces the list wholesale. Clicking an editor whose text is empty raises ShowToolTip with
 * shortened copies of the entries. OnToolTipSelect then writes the chosen entry back by index.
 * Format maps entries one to one, so an index into the shown list also indexes the stored list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Mirivex.Controls.ControlWrappers
{
  public class AutoCompleteStringDataSource : StringDataSourceEx, IAutoCompleteDataSource
  {
    public string LocationName { get; set; }

    public string AttributeName { get; private set; }

    public System.Windows.Forms.Control EditorControl { get; private set; }

    public int Width => textControl.Width;

    public Point ToolTipLocation
    {
      get
      {
        // The point is the editor's bottom-left corner, converted to screen coordinates, so a
        // popup placed there opens just under the editor.
        var p = new Point(0, textControl.Height);
        return textControl.PointToScreen(p);
      }
    }

    /// <summary>
    /// An empty handler is attached from the start, so the event can be raised without a null
    /// check.
    /// </summary>
    public event ObjectHandler<IList<object>> ShowToolTip = (_, __) => { };

    private readonly System.Collections.Generic.List<string> toolTips = new System.Collections.Generic.List<string>();
    /// <summary>
    /// Entries longer than this are cut in Format. The stored text stays whole.
    /// </summary>
    private readonly int maxToolTipLength = 150;

    public AutoCompleteStringDataSource(DevExpress.XtraEditors.TextEdit textEdit, string attributeName = null)
      : base(textEdit, null)
    {
      EditorControl = textEdit;
      textEdit.Click += OnClick;
      // With no attribute name given, the control's Name is used instead.
      AttributeName = attributeName ?? textEdit.Name;
    }

    public AutoCompleteStringDataSource(TextBox textBox) : base(textBox)
    {
      EditorControl = textBox;
      textBox.Click += OnClick;
      AttributeName = textBox.Name;
    }

    public System.Windows.Forms.Control Control => EditorControl; // из TextEdit

    public AutoCompleteStringDataSource(MemoEdit memoEdit) : base(memoEdit)
    {
      EditorControl = memoEdit;
      memoEdit.Click += OnClick;
      AttributeName = memoEdit.Name;
    }

    public System.Collections.Generic.IEnumerable<object> UpdateAndGetToolTips()
    {
      string newValue = this.GetValue();

      // The current value is put in front each time; an earlier copy is removed first, so the
      // stored list keeps a single entry for it.
      if (!newValue.IsNullOrEmpty())
      { toolTips.Remove(newValue); toolTips.Insert(0, newValue); }

      return RemoveEqualsByMaxLength(toolTips);
    }

    public void SetToolTips(System.Collections.Generic.IEnumerable<object> obj)
    {
      toolTips.Clear();

      var temp = RemoveEqualsByMaxLength(obj.Cast<string>()).ToList();
      toolTips.AddRange(temp);
    }

    public void OnToolTipSelect(object sender, ObjectEventArgs<int> eventArgs)
    {
      // An index at or past the end of the list writes an empty string into the editor.
      string value = toolTips.Count > eventArgs.Value ? toolTips[eventArgs.Value] : "";

      SetValue(value);
    }

    private void OnClick(object sender, System.EventArgs eventArgs)
    {
      // The sender must be a Control whose Text is empty. Any other sender, or text already typed,
      // shows nothing.
      if ((sender as System.Windows.Forms.Control)?.Text.IsNullOrEmpty()==true)
      { ShowToolTip(this, toolTips.Select(x => Format(x)).ToList<object>()); }
    }

    /// <summary> Укорачивает строку до максимальной длинны и формат на случай слишком длинной строки </summary>
    private string Format(string str)
    {
      var realLength = str.Length;
      // The length is taken before newlines are removed, so the suffix reports the original size.
      // A 200-character entry becomes its trimmed text followed by "(200 симв.)".
      str = str.RemoveAllNewLineCharacter();

      if (str.Length <= maxToolTipLength)
      { return str; }

      // если строка длинная появляется многоточие вместе с длинной
      return $"{str.TrimLength(maxToolTipLength)} ({realLength} симв.)";
    }

    /// <summary> Удаление одинаковых строк </summary>
    private System.Collections.Generic.IEnumerable<string> RemoveEqualsByMaxLength(System.Collections.Generic.IEnumerable<string> data)
    {
      // Only exact duplicates are removed. The first occurrence keeps its place, so the front
      // entry set by UpdateAndGetToolTips stays first.
      return data.Distinct();
    }

    public override string ToString()
    {
      return GetType().Name + " " + AttributeName + " " + LocationName;
    }
  }
}
