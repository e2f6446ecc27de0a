/*
 * Lets the user pick which property a column binds to, together with that property's format
 * settings. Setup fills the list with the non-empty properties plus one unset entry, selects the
 * given property and loads its format into the matching panel. After that, each selection change
 * re-runs UpdateVisibility, which shows the number panel for Decimal properties and the date panel
 * for DateTime ones. GetSelected and GetFormatSettings read back the current choice, and the
 * settings come from the panel that matches the selected property's type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using JetBrains.Annotations;

using Mirivex.Clr;
using Mirivex.Controls.Utility;

namespace Costs.Tools.CustomizableImportFromExcel
{
  public class BindingSettingsControl: XtraUserControl
  {
    public BindingSettingsControl()
    {
      InitializeComponent();
      // Applies panel visibility for the initial, empty selection before the handler below takes
      // over.
      UpdateVisibility();
      listBoxColumns.SelectedIndexChanged += (sender, args) => UpdateVisibility();
    }

    public void Setup([NotNull] PropertyInfoList infoList, [CanBeNull] PropertyInfo property, [CanBeNull] FormatSettings formatSettings)
    {
      listBoxColumns.BeginUpdate();
      try
      {
        listBoxColumns.Items.Clear();
        // A single null is appended after the properties and wrapped like them, giving an unset
        // entry that shows the placeholder text from ItemWrapper.ToString; properties whose Empty
        // flag is set are dropped.
        listBoxColumns.Items.AddRange(infoList
          .Concat(EnumerableExtensions.AsEnumerable((PropertyInfo)null))
          .Where(x => x == null || !x.Empty)
          .Select(x => new ItemWrapper(x))
          .Cast<object>()
          .ToArray());

        // This works because ItemWrapper compares by Property: the ListBox finds the existing
        // entry equal to this new wrapper, so a null property selects the unset entry.
        listBoxColumns.SelectedItem = new ItemWrapper(property);

        // Only the panel matching the incoming property's type is loaded; the other keeps whatever
        // it held before.
        if (property != null)
        {
          if (property.DataType == DataType.Decimal)
            numberFormatControl.Setup(formatSettings);
          else if (property.DataType == DataType.DateTime)
            dateTimeFormatControl.Setup(formatSettings);
        }

        // Called explicitly so the panels match the new selection even when the selected index is
        // unchanged and no change event fires.
        UpdateVisibility();
      }
      finally
      {
        listBoxColumns.EndUpdate();
      }
    }

    private void UpdateVisibility()
    {
      var info = GetSelected();

      var isNumberFormat = info.WithStruct(x => x.DataType).GetValueOrDefault() == DataType.Decimal;
      ControlHelper.SetVisible(layoutControlItemNFI, isNumberFormat);
      numberFormatControl.UpdateVisibility();

      var isDateTimeFormat = info.WithStruct(x => x.DataType).GetValueOrDefault() == DataType.DateTime;
      ControlHelper.SetVisible(layoutControlItemDTFI, isDateTimeFormat);
      dateTimeFormatControl.UpdateVisibility();
    }

    /// <summary>
    /// Returns the settings from the panel matching the selected property's type, or null when
    /// nothing is selected or the type is neither Decimal nor DateTime.
    /// </summary>
    public FormatSettings GetFormatSettings()
    {
      var info = GetSelected();
      if (info != null)
      {
        if (info.DataType == DataType.Decimal)
          return numberFormatControl.GetFormatSettings();
        if (info.DataType == DataType.DateTime)
          return dateTimeFormatControl.GetFormatSettings();
      }

      return null;
    }

    public PropertyInfo GetSelected()
    {
      return (listBoxColumns.SelectedItem as ItemWrapper).With(x => x.Property);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      layoutControl2 = new LayoutControl();
      numberFormatControl = new NumberFormatControl();
      dateTimeFormatControl = new DateTimeFormatControl();
      listBoxColumns = new System.Windows.Forms.ListBox();
      layoutControlItem6 = new LayoutControlItem();
      layoutControlGroup2 = new LayoutControlGroup();
      layoutControlItemNFI = new LayoutControlItem();
      layoutControlItemDTFI = new LayoutControlItem();
      ((ISupportInitialize)(layoutControl2)).BeginInit();
      layoutControl2.SuspendLayout();
      ((ISupportInitialize)(layoutControlGroup2)).BeginInit();
      ((ISupportInitialize)(layoutControlItem6)).BeginInit();
      ((ISupportInitialize)(layoutControlItemNFI)).BeginInit();
      ((ISupportInitialize)(layoutControlItemDTFI)).BeginInit();
      SuspendLayout();
      // 
      // layoutControl2
      // 
      layoutControl2.Controls.Add(dateTimeFormatControl);
      layoutControl2.Controls.Add(numberFormatControl);
      layoutControl2.Controls.Add(listBoxColumns);
      layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      layoutControl2.Location = new System.Drawing.Point(0, 0);
      layoutControl2.Name = "layoutControl2";
      layoutControl2.Root = layoutControlGroup2;
      layoutControl2.Size = new System.Drawing.Size(326, 305);
      layoutControl2.TabIndex = 1;
      layoutControl2.Text = "layoutControl2";
      // 
      // numberFormatControl
      // 
      numberFormatControl.Location = new System.Drawing.Point(12, 219);
      numberFormatControl.MaximumSize = new System.Drawing.Size(0, 74);
      numberFormatControl.MinimumSize = new System.Drawing.Size(0, 74);
      numberFormatControl.Name = "numberFormatControl";
      numberFormatControl.Size = new System.Drawing.Size(302, 74);
      numberFormatControl.TabIndex = 5;
      // 
      // dateTimeFormatControl
      // 
      dateTimeFormatControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      dateTimeFormatControl.Location = new System.Drawing.Point(12, 71);
      dateTimeFormatControl.MaximumSize = new System.Drawing.Size(0, 144);
      dateTimeFormatControl.MinimumSize = new System.Drawing.Size(0, 144);
      dateTimeFormatControl.Name = "dateTimeFormatControl";
      dateTimeFormatControl.Size = new System.Drawing.Size(302, 144);
      dateTimeFormatControl.TabIndex = 7;
      // 
      // listBoxColumns
      // 
      listBoxColumns.FormattingEnabled = true;
      listBoxColumns.Location = new System.Drawing.Point(12, 12);
      listBoxColumns.Name = "listBoxColumns";
      listBoxColumns.Size = new System.Drawing.Size(302, 43);
      listBoxColumns.TabIndex = 4;
      // 
      // layoutControlItem6
      // 
      layoutControlItem6.Control = listBoxColumns;
      layoutControlItem6.CustomizationFormText = "layoutControlItem6";
      layoutControlItem6.Location = new System.Drawing.Point(0, 0);
      layoutControlItem6.Name = "layoutControlItem6";
      layoutControlItem6.Size = new System.Drawing.Size(306, 59);
      layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
      layoutControlItem6.TextVisible = false;
      // 
      // layoutControlGroup2
      // 
      layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
      layoutControlGroup2.EnableIndentsWithoutBorders = DefaultBoolean.False;
      layoutControlGroup2.GroupBordersVisible = false;
      layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem6, layoutControlItemNFI, layoutControlItemDTFI });
      layoutControlGroup2.Name = "layoutControlGroup2";
      layoutControlGroup2.Size = new System.Drawing.Size(326, 305);
      layoutControlGroup2.TextVisible = false;
      // 
      // layoutControlItemNFI
      // 
      layoutControlItemNFI.Control = numberFormatControl;
      layoutControlItemNFI.CustomizationFormText = "layoutControlItemNFI";
      layoutControlItemNFI.Location = new System.Drawing.Point(0, 207);
      layoutControlItemNFI.Name = "layoutControlItemNFI";
      layoutControlItemNFI.Size = new System.Drawing.Size(306, 78);
      layoutControlItemNFI.TextSize = new System.Drawing.Size(0, 0);
      layoutControlItemNFI.TextVisible = false;
      // 
      // layoutControlItemDTFI
      // 
      layoutControlItemDTFI.Control = dateTimeFormatControl;
      layoutControlItemDTFI.CustomizationFormText = "layoutControlItemDTFI";
      layoutControlItemDTFI.Location = new System.Drawing.Point(0, 59);
      layoutControlItemDTFI.Name = "layoutControlItemDTFI";
      layoutControlItemDTFI.Size = new System.Drawing.Size(306, 148);
      layoutControlItemDTFI.TextSize = new System.Drawing.Size(0, 0);
      layoutControlItemDTFI.TextVisible = false;
      // 
      // BindingSettingsControl
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(layoutControl2);
      Name = "BindingSettingsControl";
      Size = new System.Drawing.Size(326, 305);
      ((ISupportInitialize)(layoutControl2)).EndInit();
      layoutControl2.ResumeLayout(false);
      ((ISupportInitialize)(layoutControlGroup2)).EndInit();
      ((ISupportInitialize)(layoutControlItem6)).EndInit();
      ((ISupportInitialize)(layoutControlItemNFI)).EndInit();
      ((ISupportInitialize)(layoutControlItemDTFI)).EndInit();
      ResumeLayout(false);
    }

    #endregion

    private System.ComponentModel.IContainer components;
    private LayoutControl layoutControl2;
    private System.Windows.Forms.ListBox listBoxColumns;
    private LayoutControlGroup layoutControlGroup2;
    private LayoutControlItem layoutControlItem6;
    private NumberFormatControl numberFormatControl;
    /// <summary>
    /// These layout items host the two format panels, and UpdateVisibility toggles them rather than
    /// the panels themselves.
    /// </summary>
    private LayoutControlItem layoutControlItemNFI;
    private DateTimeFormatControl dateTimeFormatControl;
    private LayoutControlItem layoutControlItemDTFI;

    /// <summary>
    /// Wraps each list entry so a null property can sit in the list and entries compare by the
    /// property they hold, which the selection lookup in Setup relies on.
    /// </summary>
    private sealed class ItemWrapper
    {
      public PropertyInfo Property { get; private set; }

      public ItemWrapper(PropertyInfo property)
      {
        Property = property;
      }

      private bool Equals(ItemWrapper other)
      {
        // The static object.Equals handles a null Property on either side before deferring to
        // PropertyInfo's own equality.
        return Equals(Property, other.Property);
      }

      public override bool Equals(object obj)
      {
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        if (obj.GetType() != GetType()) return false;
        return Equals((ItemWrapper)obj);
      }

      public override int GetHashCode()
      {
        // Null-safe to match Equals: two wrappers of null are equal and both hash to 0.
        return 
          Property?.GetHashCode()
          ?? 0;
      }

      public override string ToString()
      {
        return
          Property?.ToString()
          ?? "(не задано)";
      }
    }
  }
}
