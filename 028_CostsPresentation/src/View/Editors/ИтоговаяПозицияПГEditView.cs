namespace Costs.Presentation.View.Editors
{
  using System.Collections.Generic;
  using System.Windows.Forms;

  using DevExpress.XtraEditors;

  using Mirivex.Controls;
  using Mirivex.Controls.ControlWrappers;
  using Mirivex.Presentation.DataSources;
  using Mirivex.UICommon;

  using Costs.Domain.ПГ;
  using Costs.Presentation.Forms.Закупки;
  using Costs.Presentation.Presenters.Editors;
  using Costs.Presentation.View.ListControls;

  /// <summary>
  /// Summary position of the plan-schedule: its IKZ, the number of the special position, its number (0 to 9999)
  /// and its payment plan, edited in the same list as a special purchase's payment plan.
  /// </summary>
  public class ИтоговаяПозицияПГEditView : EditorView, IИтоговаяПозицияПГEditView
  {
    private readonly TextEdit textEditИКЗ = new TextEdit { Dock = DockStyle.Fill };
    private readonly TextEdit номерОсобойППГTextEdit = new TextEdit { Dock = DockStyle.Fill };
    private readonly SpinEdit номерEdit = new SpinEdit { Dock = DockStyle.Left, Width = 100 };
    private readonly ПланОплатыОсобойППГListControl планОплатыОсобойППГListControl = new ПланОплатыОсобойППГListControl { Dock = DockStyle.Fill };

    public ИтоговаяПозицияПГEditView()
    {
      Text = "Итоговая позиция плана-графика";
      Width = 900;
      Height = 500;

      var table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
      table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
      table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
      AddRow(table, "ИКЗ", textEditИКЗ);
      AddRow(table, "Номер особой позиции", номерОсобойППГTextEdit);
      AddRow(table, "Номер", номерEdit);
      Controls.Add(планОплатыОсобойППГListControl);
      Controls.Add(table);
      планОплатыОсобойППГListControl.BringToFront();

      ИКЗ = new StringDataSourceEx(textEditИКЗ);
      НомерОсобойППГ = new StringDataSourceEx(номерОсобойППГTextEdit);
      Номер = new IntDataSource(номерEdit) { Min = 0, Max = 9999 };
      ПланОплатыОсобойППГWrapper = new DataSourceWrapperBad<ISet<ПланОплатыОсобойППГ>, IПлановаяОплатаListControl<ПланОплатыОсобойППГ>>(
        планОплатыОсобойППГListControl);
    }

    public DataSourceWrapperBad<ISet<ПланОплатыОсобойППГ>, IПлановаяОплатаListControl<ПланОплатыОсобойППГ>> ПланОплатыОсобойППГWrapper { get; }

    public IDataSource<ISet<ПланОплатыОсобойППГ>> ПланОплатыОсобойППГ => ПланОплатыОсобойППГWrapper;

    public IDataSource<string> ИКЗ { get; }

    public IDataSource<string> НомерОсобойППГ { get; }

    public IDataSource<int> Номер { get; }

    private static void AddRow(TableLayoutPanel table, string caption, Control control)
    {
      var row = table.RowCount++;
      table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
      table.Controls.Add(new Label { Text = caption + ":", AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
      table.Controls.Add(control, 1, row);
    }
  }
}
