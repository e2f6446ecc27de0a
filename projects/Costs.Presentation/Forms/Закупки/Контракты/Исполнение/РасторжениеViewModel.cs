/*
 * Builds the edit dialog for a contract termination document. The view builds its controls, then
 * creates the presenter, which gets a mapper built on that same view. The mapper binds the
 * selected execution info to the lookup combo and hands the entity to a component mapper over the
 * embedded termination control. New entities start with today's date.
 */
namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    using System;
    using Mirivex.Controls;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Costs.Domain.Контракты;
    using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
    using Mirivex.Presentation;
    using Mirivex.Presentation.Mapping;
    using Mirivex.UICommon;

    [Description("Расторжение")]
    internal class РасторжениеViewModel : ИИДокументViewModelBase<Расторжение, РасторжениеViewModel>
    {
    }

    internal class РасторжениеViewModelPresenter : ViewModelPresenterBase<Расторжение, РасторжениеViewModel>
    {
        /// <summary>
        /// The mapper is built from the same view passed to the base, so the bindings target this
        /// dialog's controls.
        /// </summary>
        public РасторжениеViewModelPresenter(Func<(ИнформацияОбИсполнении, bool)> getИИForNewDocument,
            IРасторжениеViewModelView view, bool многоЭтапов, Func<ИнформацияОбИсполнении, string> getЭтапCaption)
            : base(view, CreateMapper(view), getИИForNewDocument, многоЭтапов, getЭтапCaption)
        {
        }

        private static IUIMapper CreateMapper(IРасторжениеViewModelView view) =>
            new РасторжениеViewModelUiMapper(view);

        /// <summary>
        /// The document date, termination date and decision date all start from one DateTime.Today
        /// value, so they match even if the day changes during the call.
        /// </summary>
        protected override Расторжение CreateEntityEntityOnAddNew()
        {
            var date = DateTime.Today;
            return new Расторжение
            {
                ДатаДокумента = date,
                ДатаРасторженияКонтракта = date,
                ДатаРешения = date
            };
        }
    }

    internal class РасторжениеViewModelUiMapper : UIMapper<РасторжениеViewModel>
    {
        private readonly IРасторжениеViewModelView _view;

        public РасторжениеViewModelUiMapper(IРасторжениеViewModelView view)
        {
            _view = view;
        }

        /// <summary>
        /// The view implements the execution info source explicitly, so it is reached through the
        /// interface; the entity's own fields are mapped by a separate mapper over the termination
        /// control.
        /// </summary>
        protected override void AddBindings()
        {
            Bind(x => x.ИнформацияОбИсполненииComboItem, ((IИИДокументViewModelView)_view).ИнформацияОбИсполнении);
            ComponentBind(x => x.Entity, new Costs.Presentation.UIMappings.РасторжениеUIMapper(_view.РасторжениеMappingView));
        }
    }

    internal class РасторжениеViewModelView : EditorView, IРасторжениеViewModelView
    {
        private readonly Mirivex.Presentation.DataSources.LookupEditDataSource<ИИComboItem> информацияОбИсполненииLookupControlDs;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.расторжениеControl = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.РасторжениеControl();
            this.информацияОбИсполненииLookupControl = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ИИLookupControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.информацияОбИсполненииLookupControl);
            this.buttonPanel.Location = new System.Drawing.Point(0, 438);
            this.buttonPanel.Size = new System.Drawing.Size(613, 45);
            this.buttonPanel.Controls.SetChildIndex(this.информацияОбИсполненииLookupControl, 0);
            // 
            // расторжениеControl
            // 
            this.расторжениеControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.расторжениеControl.AutoScroll = true;
            this.расторжениеControl.Location = new System.Drawing.Point(0, 2);
            this.расторжениеControl.MinimumSize = new System.Drawing.Size(0, 441);
            this.расторжениеControl.Name = "расторжениеControl";
            this.расторжениеControl.Size = new System.Drawing.Size(613, 441);
            this.расторжениеControl.TabIndex = 1000;
            // 
            // информацияОбИсполненииLookupControl
            // 
            this.информацияОбИсполненииLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.информацияОбИсполненииLookupControl.DisplayChooseButton = false;
            this.информацияОбИсполненииLookupControl.Location = new System.Drawing.Point(9, 16);
            this.информацияОбИсполненииLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.информацияОбИсполненииLookupControl.MaximumSize = new System.Drawing.Size(360, 20);
            this.информацияОбИсполненииLookupControl.MinimumSize = new System.Drawing.Size(360, 20);
            this.информацияОбИсполненииLookupControl.Name = "информацияОбИсполненииLookupControl";
            this.информацияОбИсполненииLookupControl.SelectedItem = null;
            this.информацияОбИсполненииLookupControl.ShowToolTips = false;
            this.информацияОбИсполненииLookupControl.Size = new System.Drawing.Size(360, 20);
            this.информацияОбИсполненииLookupControl.SupressChangeEventOnAssign = false;
            this.информацияОбИсполненииLookupControl.SupressRedundantEventOnSelect = false;
            this.информацияОбИсполненииLookupControl.TabIndex = 1;
            this.информацияОбИсполненииLookupControl.ToolTipController = null;
            // 
            // РасторжениеViewModelView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 483);
            this.Controls.Add(this.расторжениеControl);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(540, 488 + 34);
            this.Name = "РасторжениеViewModelView";
            this.OKVisible = true;
            this.Text = "Расторжение";
            this.Title = "Расторжение";
            this.Controls.SetChildIndex(this.расторжениеControl, 0);
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private РасторжениеControl расторжениеControl;
        private ИИLookupControl информацияОбИсполненииLookupControl;

        /// <summary>
        /// The constructor takes the file service and the actual payment calculator for the
        /// termination control, and the execution info callbacks and combo items for the presenter
        /// and lookup.
        /// </summary>
        public РасторжениеViewModelView(Forms.FormManagers.FormManager formManager, ClientApi.ExternalServices.Interfaces.IFileService fileService, bool checkFileSize,
            Func<decimal> вычислитьФактическуюОплату, Func<(ИнформацияОбИсполнении, bool)> getИИForNewDocument, bool многоЭтапов, Func<IList<ИИComboItem>> ииComboItemsProvider,
            Func<ИнформацияОбИсполнении, string> getЭтапCaption)
        {
            // Must run first: every following step uses controls created here.
            InitializeComponent();
            OkCaption = Mirivex.Controls.OkButtonCaption.Сохранить;

            // Sets up the termination control with file handling and the payment calculator.
            расторжениеControl.Init(fileService, checkFileSize, вычислитьФактическуюОплату);

            // Created after the controls exist, because the presenter's mapper reads the view's
            // mapping view and data source.
            Presenter = new РасторжениеViewModelPresenter(getИИForNewDocument, this, многоЭтапов, getЭтапCaption);

            // Links the combo items provider to the lookup control; this is the source the
            // mapper's first binding uses.
            информацияОбИсполненииLookupControlDs = new Mirivex.Presentation.DataSources.LookupEditDataSource<ИИComboItem>(ииComboItemsProvider, информацияОбИсполненииLookupControl);

            // Passes the dialog's Shown event on to the termination control.
            Shown += (_, __) =>
            {
                расторжениеControl.OnShown();
            };
        }

        internal РасторжениеViewModelPresenter Presenter { get; private set; }

        /// <summary>
        /// Explicit implementation, so the source is reached only through the interface.
        /// </summary>
        IDataSource<ИИComboItem> IИИДокументViewModelView.ИнформацияОбИсполнении => информацияОбИсполненииLookupControlDs;

        protected override string EntityName => "Расторжение";

        public Costs.Presentation.UIMappings.IРасторжениеMappingView РасторжениеMappingView =>
            расторжениеControl;
    }
}
