/*
 * Presents the payment-import form, turns user actions into its own events for a subscriber to
 * handle, and hands all grid work to bindableGridView. The constructor wires buttons and
 * hyperlinks to raise those events. Grid-related events, data queries and invalidation calls pass
 * straight through to the grid. The 1C help panel, the validation panel and the unique-key
 * settings button start hidden and are switched by the Set...Visible methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using Mirivex.Controls;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;

using Costs.Presentation.Extensions;
using Mirivex.CustomizableImportFromExcel;
using Costs.Tools.CustomizableImportFromExcel;

namespace Costs.Presentation.ИмпортОплат
{
	public partial class ИмпортОплатИзExcelView : BaseView, IИмпортОплатИзExcelView
	{
		#region IИмпортОплатИзExcelView

		#region CustomizableImportFromExcelView

		/// <summary>
		/// Each event starts with an empty handler, so raising it needs no null check even when
		/// nobody has subscribed.
		/// </summary>
		public event EventHandler<ObjectEventArgs<string>> FileChosen = (a, b) => { };
		public event EventHandler ЗагрузитьClick = (a, b) => { };
		public event EventHandler SaveExcelExampleClick = (a, b) => { };
		public event EventHandler Open1CHelp = (a, b) => { };
		public event EventHandler Close1CHelp = (a, b) => { };
		public event EventHandler ChangeUniqueKeySettings = (a, b) => { };
		public event ObjectHandler<БГУ1С> Save1CTemplate = (a, b) => { };
		public event EventHandler ResetCache = (a, b) => { };

		public ИмпортОплатИзExcelView()
		{
			// InitializeComponent must run first, because every subscription below uses controls
			// it creates.
			InitializeComponent();
			RegisterSizeConfigurator();
			RegisterFormLocationAndSizeConfigurator();

			chooseFileButton.Click += (sender, args) => OnFileChoosing();
			fileNameTextEdit.DoubleClick += (sender, args) => OnFileChoosing();
			загрузитьButton.Click += (sender, args) => ЗагрузитьClick(this, args);

			// Routes through the Close(DialogResult) method below, so the form closes with Cancel
			// as its result.
			отменаButton.Click += (sender, args) => Close(DialogResult.Cancel);
			buttonResetCache.Click += (sender, args) => ResetCache(this, args);


			simpleButtonOpen1CHelp.Click += (sender, args) => Open1CHelp(this, args);
			simpleButtonClose1cHelp.Click += (sender, args) => Close1CHelp(this, args);
			labelControl1CHelp.HyperlinkClick += (sender, args) => OnLabelControl1CHelpHyperlinkClick(args.Link);

			labelControlExcelExample.HyperlinkClick += (sender, args) => SaveExcelExampleClick(this, EventArgs.Empty);
			simpleButtonUniqueKeySettings.Click += (sender, args) => ChangeUniqueKeySettings(this, args);

			// The optional panels start hidden; the subscriber shows them later through these
			// methods.
			Set1CHelpVisible(false);
			SetValidationPanelVisible(false);
			SetUniqueKeySettingVisible(false);
		}

		/// <summary>
		/// Reached from both the "..." button and a double-click on the read-only path box.
		/// FileChosen is raised only when the user confirms with OK, and it carries the selected
		/// path. The text box changes only when SetFileName is later called.
		/// </summary>
		private void OnFileChoosing()
		{
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				FileChosen(this, openFileDialog.FileName);
			}
		}


		/// <summary>
		/// These events have no storage of their own. Adding or removing a handler subscribes it
		/// directly on the grid, so the grid is what invokes it.
		/// </summary>
		public event EventHandler<UpdateValidationInfoEventArgs> OnValidate
		{
			add { bindableGridView.OnFullRecordValidate += value; }
			remove { bindableGridView.OnFullRecordValidate -= value; }
		}


		public event EventHandler FocusedRecordChanged
		{
			add { bindableGridView.FocusedRecordChanged += value; }
			remove { bindableGridView.FocusedRecordChanged -= value; }
		}


		public event EventHandler<BindingChangedEventArgs> BindingChanged
		{
			add { bindableGridView.BindingChanged += value; }
			remove { bindableGridView.BindingChanged -= value; }
		}


		public event EventHandler SelectionChanged
		{
			add { bindableGridView.SelectionChanged += value; }
			remove { bindableGridView.SelectionChanged -= value; }
		}


		public void SetTitle(string title)
		{
			Text = title;
		}


		public void SetFileName(string fileName)
		{
			fileNameTextEdit.Text = fileName;
		}


		public void SetЗагрузитьButtonEnabled(bool enabled)
		{
			загрузитьButton.Enabled = enabled;
		}


		public void Setup(RangeData rangeData, PropertyInfoList infoList, IBindingSettingsGuessRules guessRules, FixedColumns fixedColumns)
		{
			bindableGridView.Setup(rangeData, infoList, guessRules, fixedColumns);
		}


		public void Select<T>(Action<RecordActionEventArgs<T>> callback) where T : new()
		{
			bindableGridView.Select<T>(callback);
		}

		public void InvalidateGrid()
		{
			bindableGridView.InvalidateAll();
		}


		public IList<T> GetValidData<T>() where T : new()
		{
			return bindableGridView.GetValidData<T>();
		}


		public IList<T> GetSelectedData<T>() where T : new()
		{
			return bindableGridView.GetSelectedData<T>();
		}


		public IList<T> GetAllData<T>() where T : new()
		{
			return bindableGridView.GetAllData<T>();
		}

		public T GetFocusedRecord<T>() where T : new()
		{
			return bindableGridView.GetFocusedRecord<T>();
		}


		public void InvalidateRecord(int recordIndex)
		{
			bindableGridView.InvalidateRecord(recordIndex);
		}


		/// <summary>
		/// DialogResult is set before Close, so a caller waiting on ShowDialog receives this value.
		/// </summary>
		public void Close(DialogResult dialogResult)
		{
			DialogResult = dialogResult;
			Close();
		}


		public void ShowMdi()
		{
			MdiParent = this.GetMdiParentForm();
			Show();
		}

		public IИмпортОплатValidationResultControl ValidationControl => импортОплатValidationResultControl;

		/// <summary>
		/// The getter always returns false and the setter discards its value. The example is
		/// offered instead through the labelControlExcelExample hyperlink, which raises
		/// SaveExcelExampleClick.
		/// </summary>
		public bool DownloadExampleVisible { get { return false; } set { } }
		public event EventHandler DownloadExampleClick;

		/// <summary>
		/// The help panel and its splitter are shown or hidden together, while the item holding the
		/// open-help button takes the opposite state.
		/// </summary>
		public void Set1CHelpVisible(bool visible)
		{
			panelControl1CHelp.Visible = visible;
			splitterControlV1C.Visible = visible;
			layoutControlItemShow1CHelp.SetVisible(!visible);
		}

		public void SetValidationPanelVisible(bool visible)
		{
			layoutControlItemValidation.SetVisible(visible);
		}

		public void SetUniqueKeySettingVisible(bool visible)
		{
			layoutControlItemUniqueKeySettings.SetVisible(visible);
		}

		/// <summary>
		/// The link text is lowered before matching, so "BGU1" and "bgu1" both select template _1.
		/// Links other than the two listed are ignored.
		/// </summary>
		private void OnLabelControl1CHelpHyperlinkClick(string link)
		{
			switch (link.ToLower())
			{
				case "bgu1":
					Save1CTemplate(this, new ObjectEventArgs<БГУ1С>(БГУ1С._1));
					break;

				case "bgu2":
					Save1CTemplate(this, new ObjectEventArgs<БГУ1С>(БГУ1С._2));
					break;
			}
		}

		public bool IsPropertyBinded<T, TProp>(Expression<Func<T, TProp>> member) where T : new()
		{
			return bindableGridView.IsPropertyBinded(member);
		}

		public void RefreshGridAndFitColumns()
		{
			bindableGridView.RefreshGridAndFitColumns();
		}

		#endregion

		#region ICustomizableImportFromExcelView

		/// <summary>
		/// Explicit implementation, so a call through the interface opens the form modally and
		/// returns the base ShowDialog result.
		/// </summary>
		DialogResult ICustomizableImportFromExcelView.ShowDialog()
		{
			return base.ShowDialog();
		}

		#endregion

		#endregion


		#region BaseView

		/// <summary>
		/// Designer-created components are disposed before the base disposal runs. The null check
		/// covers a form whose designer registered no components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
