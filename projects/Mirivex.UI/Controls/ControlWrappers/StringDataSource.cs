/*
 * Binds a TextBox, LabelControl, MemoEdit or TextEdit as a string value through a TextView
 * wrapper. Empty text reads as a valid null when allowNull is set and as a not-valid
 * required-field state otherwise. Non-empty text is returned through Transform.
 */
using System;
using DevExpress.XtraEditors;
using Mirivex.UICommon;
using System.Windows.Forms;

namespace Mirivex.Controls.ControlWrappers
{
  [Obsolete("use StringDataSourceEx")]
  public class StringDataSource : ControlDataSourceBase<string>
  {
    private readonly TextView textBox;
    private readonly bool allowNull;
    private bool trim;

    public StringDataSource(TextBox textBox, bool allowNull)
      : this(new TextView(textBox), allowNull)
    {
    }

    public StringDataSource(LabelControl label, bool allowNull)
      : this(new TextView(label), allowNull)
    {
    }

    public StringDataSource(MemoEdit memoEdit, bool allowNull)
      : this(new TextView(memoEdit), allowNull)
    {
    }

    public StringDataSource(TextEdit textEdit, bool allowNull)
      : this(new TextView(textEdit), allowNull)
    {
    }

    /// <summary>
    /// All public constructors end here; the base receives the underlying Control taken from the
    /// TextView.
    /// </summary>
    private StringDataSource(TextView textBox, bool allowNull)
      : base(textBox.TextControl)
    {
      this.textBox = textBox;
      this.allowNull = allowNull;
      textBox.TextChanged += OnValueChanged;
    }

    public override void ResetControl()
    {
      textBox.Text = string.Empty;
    }

    protected override void SetValue(string value)
    {
      textBox.Text = Transform(value);
    }

    protected override ValueState<string> ValueState
    {
      get
      {
        // Empty and null text are treated alike, so the result is either null or a non-empty
        // string.
        if (string.IsNullOrEmpty(textBox.Text))
        {
          if (!allowNull)
            return ValueState<string>.NotValid("Поле обязательно для заполнения", null);
          else
            return ValueState<string>.Valid(null);
        }
        return ValueState<string>.Valid(Transform(textBox.Text));
      }
    }

    /// <summary>
    /// Trims only when the trim flag is set, and passes null through untouched.
    /// </summary>
    private string Transform(string x)
    {
      if (trim == true)
        if (x != null)
          return x.Trim();
      return x;
    }
  }
}
