/*
 * A GridControl subclass that, after the base registers its views, replaces the registration under
 * "GridView" with MirivexGridInfoRegistrator, so grid views get the custom view info, painter and
 * handler. It also copies the focused cell's display text to the clipboard on Ctrl+C. The copy
 * relies on DxGridView being set, and any exception during it is swallowed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Registrator;

namespace Mirivex.Controls.DXGrid.DXGridCustomization
{
  public class MirivexDXGridControl
      : DevExpress.XtraGrid.GridControl
  {
    private System.ComponentModel.IContainer components;

    public MirivexDXGridControl()
    {
      InitializeComponent();
    }

    public MirivexDXGridView DxGridView { get; set; }

    protected override void RegisterAvailableViewsCore(InfoCollection collection)
    {
      base.RegisterAvailableViewsCore(collection);

      // The base call must come first, since it adds the "GridView" entry that is removed here.
      BaseInfoRegistrator prev = collection["GridView"];
      collection.Remove(prev);
      collection.Add(new MirivexGridInfoRegistrator());
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);

      // This runs after base handling, so the grid's own key processing still happens.
      if (e.Control && e.KeyCode == Keys.C)
      {
        CopyGridViewFocusedRowDisplayTextToClipboard();
      }
    }

    private void CopyGridViewFocusedRowDisplayTextToClipboard()
    {
      try
      {
        var fullText = DxGridView.GetRowCellDisplayText(DxGridView.FocusedRowHandle, DxGridView.FocusedColumn);
        if (!string.IsNullOrEmpty(fullText))
        {
          Clipboard.SetText(fullText);
        }
        else
        {
          // Empty cell text clears the clipboard, so a later paste gives nothing instead of older
          // clipboard content.
          Clipboard.Clear();
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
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
      this.components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
