/*
 * Base form for the application's views. It loads saved layout settings when the form loads,
 * writes them back when it closes, and reports usage statistics. The constructor hooks Load, Shown
 * and FormClosing. Load reads a FormConfig through ConfigPersister, or through an XML file named
 * after ConfigName when ConfigPersister is null, and applies it to the configurators registered in
 * the ConfigurationRegistry. FormClosing writes the registry back and cancels the close when
 * saving reports failure. Shown sends a form event and attaches statistics handlers to buttons,
 * tool strips, tab controls and grids; views open either as an MDI child through ShowInTab or as a
 * dialog over the MDI container through ShowModal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Controls.Config;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.UICommon;
using Statistic = Costs.Statistic;

namespace Mirivex.Controls
{
    public abstract class BaseView : XtraForm, IView
    {
        /// <summary>
        /// Owned by the form: configurators register into it, ApplyConfig fills them on Load, and
        /// WriteConfig collects their state when saving.
        /// </summary>
        private readonly ConfigurationRegistry configurationRegistry;

        /// <summary>
        /// When null, a file persister is created on each load or save, pointing at ConfigName +
        /// ".xml" in the configuration directory.
        /// </summary>
        public IPersister<FormConfig> ConfigPersister { get; set; }

        public bool IsClosed { get; private set; }

        /// <summary>
        /// Controls and tool strip items that already have statistics handlers. TryHandle checks it
        /// so no item gets a second handler, and once it is non-empty AddStatistics no longer walks
        /// the control tree.
        /// </summary>
        List<object> statisticHandled = new List<object>();

        public bool IsModal { get; set; } = true;

        public BaseView()
        {
            GlobalFormObjects.Log?.Debug("view constr for {0}", GetType().Name);
            configurationRegistry = new ConfigurationRegistry();

            FormClosing += StateFullForm_FormClosing;
            Load += StateFullForm_Load;
            Shown += BaseView_Shown;
        }

        protected override void OnClosed(EventArgs e)
        {
            IsClosed = true;
            base.OnClosed(e);
        }

        /// <summary>
        /// True only after SetupExtendedMode has been given a non-null action.
        /// </summary>
        protected bool HasExtendedMode => _extendedModeAction != null;

        protected void SetupExtendedMode(Action action)
        {
            _extendedModeAction = action;
            // KeyPreview routes key events to the form before the focused child, so OnKeyUp sees
            // Shift+F7 anywhere on the form; it stays off while no action is set.
            KeyPreview = HasExtendedMode;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.Shift && e.KeyCode == Keys.F7 && HasExtendedMode)
            {
                // Nothing here resets the flag, so it stays true for the rest of the form's life.
                ExtendedModeActivated = true; 
                _extendedModeAction();
            }
            base.OnKeyUp(e);
        }

        private void BaseView_Shown(object sender, EventArgs e)
        {
            AddStatistics();
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public bool NotResizeFromConfig { get; set; }

        /// <summary>
        /// The smallest client area the form can be sized to; an empty size means no limit.
        /// </summary>
        public Size MinimumClientSize
        {
            // MinimumSize covers the whole window, so the border and caption overhead (Size -
            // ClientSize) is subtracted. For example, a 400x300 window with a 384x261 client area
            // has 16x39 overhead, and a MinimumSize of 500x400 reads as 484x361.
            get { return MinimumSize.IsEmpty ? Size.Empty : MinimumSize - (Size - ClientSize); }
            // SizeFromClientSize adds the non-client area back; an empty size is passed through
            // unchanged so that "no limit" does not become a small nonzero minimum.
            set { MinimumSize = value.IsEmpty ? Size.Empty : SizeFromClientSize(value); }
        }

        /// <summary>
        /// The largest client area the form can be sized to; an empty size means no limit.
        /// </summary>
        public Size MaximumClientSize
        {
            // Same conversion as MinimumClientSize, applied to MaximumSize.
            get { return MaximumSize.IsEmpty ? Size.Empty : MaximumSize - (Size - ClientSize); }
            set { MaximumSize = value.IsEmpty ? Size.Empty : SizeFromClientSize(value); }
        }

        public void ShowInTab()
        {
            // When no open form is an MDI container, the form gets no MDI parent.
            MdiParent = GetMdiParentForm();
            IsModal = false;
            Show();
        }

        public DialogResult ShowModal(bool notDispose = false)
        {
            IsModal = true;
            StartPosition = FormStartPosition.CenterParent;
            // The size configurator must be registered before ShowDialog, because ShowDialog
            // raises Load, which is where saved settings are applied.
            if (!NotResizeFromConfig)
            {
                RegisterSizeConfigurator();
            }
            var parentForm = GetMdiParentForm();

            if (!notDispose)
            {
                // Disposes the form once it closes unless the caller wants to keep it, for example
                // to read its fields after the dialog returns. Each call without notDispose adds
                // another handler.
                FormClosed += (a, b) => { Dispose(); };
            }
            return ShowDialog(parentForm);
        }

        private void AddStatistics()
        {
            // The form-level event is sent on every Shown; control handlers are attached only
            // below.
            Statistic.Statistics.Event("Form", "Shown", Name);
            // If an earlier pass found nothing to hook, the list is still empty and the walk runs
            // again on the next Shown.
            if (statisticHandled.Count != 0)
            {
                return;
            }
            foreach (var item in Controls.OfType<Control>())
            {
                AddStatisticHookToControlAndChilds(item);
            }
        }

        /// <summary>
        /// Runs func only when item is a T and has not been handled yet, and records item only
        /// after func returns. A control that matches several types therefore gets the handler of
        /// the first matching call only.
        /// </summary>
        void TryHandle<T>(object item, Action<T> func) where T : class
        {
            if (statisticHandled.Contains(item)) return;
            var cast = item as T;
            if (cast == null) return;
            func(cast);
            statisticHandled.Add(item);
        }

        private void AddStatisticHookToControlAndChilds(Control control)
        {
            // Children are handled before the control itself, depth-first.
            foreach (var item in control.Controls.OfType<Control>())
            {
                AddStatisticHookToControlAndChilds(item);
            }
            TryHandle<ToolStrip>(control, toolStrip => HandleDropDownItems(toolStrip.Items));
            TryHandle<Button>(control, button => { button.Click += (sender, args) => Statistic.Statistics.Event(Name, "ButtonClick", button.Text); });
            TryHandle<SimpleButton>(control, button => { button.Click += (sender, args) => Statistic.Statistics.Event(Name, "ButtonClick", button.Text); });
            TryHandle<XtraTabControl>(control, tabControl =>
            {
                tabControl.SelectedPageChanged += (sender, args) =>
                {
                    Statistic.Statistics.Event(Name, "SelectedPageChanged", new
                    {
                        PrevPage = args.PrevPage.With(x=>x.Text),
                        Page = args.Page.With(x=>x.Text)
                    });
                };
            });
            

            // Because a control is recorded after its first match, the order of these calls
            // decides which handler a control gets when it matches more than one of these types.
            TryHandle<EditableDXGridView>(control, gridView =>
                gridView.ToolBarItemClicked += (sender, args) => Statistic.Statistics.Event(Name, "ButtonClick", args?.Value)
                );
            TryHandle<DXGridView>(control, gridView =>
                gridView.ToolBarItemClicked += (sender, args) => Statistic.Statistics.Event(Name, "ButtonClick", args?.Value)
                );
        }

        /// <summary>
        /// Recurses into the DropDownItems of drop-down buttons and split buttons; the
        /// DropDownItems of a ToolStripMenuItem are not walked.
        /// </summary>
        private void HandleDropDownItems(ToolStripItemCollection collection)
        {
            foreach (ToolStripItem item in collection)
            {
                TryHandle<ToolStripDropDownButton>(item, button => { HandleDropDownItems(button.DropDownItems); });
                TryHandle<ToolStripMenuItem>(item, menuItem => menuItem.Click += (sender, args) => Statistic.Statistics.Event(Name, "MenuClick", menuItem.Text));
                TryHandle<ToolStripSplitButton>(item, button =>
                {
                    button.ButtonClick += (sender, args) => Statistic.Statistics.Event(Name, "MenuClick", button.Text);
                    HandleDropDownItems(button.DropDownItems);
                });
                TryHandle<ToolStripButton>(item, button => button.Click += (sender, args) => Statistic.Statistics.Event(Name, "MenuClick", button.Text));
            }
        }

        protected Form GetMdiParentForm()
        {
            // Returns the first open form that is an MDI container, or null if there is none.
            return Attempts.RunSafe(() => Application.OpenForms.OfType<Form>().FirstOrDefault(x => x.IsMdiContainer), 3);
        }

        /// <summary>
        /// Makes the form's size follow the layout's minimum size plus a height margin. May be
        /// called only once.
        /// </summary>
        public void BindAutoSize(LayoutControl rootLayoutControl, int magicHaightAddition = 85)
        {
            if (this.rootLayoutControl != null)
            {
                // A second call would subscribe the handler again and replace the tracked layout,
                // so it is rejected.
                throw new InvalidOperationException("Настройка сохранения размеров формы уже выполнена. Метод BindAutoSize нужно вызывать только один раз.");
            }

            this.magicHaightAddition = magicHaightAddition;
            this.rootLayoutControl = rootLayoutControl;
            this.rootLayoutControl.LayoutUpdate += RootLayoutControl_LayoutUpdate;

            // The fixed dialog border, the disabled maximize box and GrowAndShrink stop manual
            // resizing, so the size is driven only by layout updates.
            AutoSize = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

        }

        private bool sizeConfiguratorRegistered;
        private bool locationConfiguratorRegistered;
        private int magicHaightAddition;
        private LayoutControl rootLayoutControl;
        private Action _extendedModeAction;

        private void RootLayoutControl_LayoutUpdate(object sender, EventArgs args)
        {
            var size = rootLayoutControl.Root.MinSize;
            // Adds 20 pixels to the width and magicHaightAddition to the height; for example, a
            // root minimum of 300x200 with the default 85 gives 320x285. Setting Size afterwards
            // snaps the form to exactly that size, shrinking it as well as growing it.
            MinimumSize = new Size(size.Width + 20, size.Height + magicHaightAddition);
            Size = MinimumSize;
        }

        protected void RegisterSizeConfigurator()
        {
            // This guard keeps repeated ShowModal calls from registering duplicate configurators.
            if (sizeConfiguratorRegistered)
            {
                return;
            }
            configurationRegistry.Register(new FormSizeConfigurator(this));
            sizeConfiguratorRegistered = true;
        }

        protected void RegisterFormLocationAndSizeConfigurator()
        {
            if (locationConfiguratorRegistered)
            {
                return;
            }

            configurationRegistry.Register(new FormLocationAndSizeConfigurator(this));
            locationConfiguratorRegistered = true;
        }

        private IPersister<FormConfig> GetDefaultConfigPersister()
        {
            // For example, ConfigName "OrderView" maps to OrderView.xml in the configuration
            // directory.
            return new FileConfigPersister<FormConfig>(Path.Combine(PathManager.Instance.ConfigDirPath, ConfigName + ".xml"));
        }

        /// <summary>
        /// Defaults to the form's Name, so views with the same Name share one settings file unless
        /// a view overrides this.
        /// </summary>
        public virtual string ConfigName => Name;

        public ConfigurationRegistry ConfigurationRegistry => configurationRegistry;

        public bool ExtendedModeActivated
        {
            get; private set;
        }

        public bool SaveCustomization()
        {
            // The persister's result is returned as is; false makes the closing handler keep the
            // form open.
            return (ConfigPersister ?? GetDefaultConfigPersister()).Save(configurationRegistry.WriteConfig());
        }

        private void StateFullForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Any exception while loading or applying is swallowed, so a missing or unreadable
                // file leaves the designed layout in place.
                configurationRegistry.ApplyConfig((ConfigPersister ?? GetDefaultConfigPersister()).Load());
            }
            catch (Exception)
            {
            }
        }

        private void StateFullForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!SaveCustomization())
                {
                    // The form stays open when the persister reports failure. An exception thrown
                    // while saving is swallowed and does not cancel the close.
                    e.Cancel = true;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Handlers are detached only when the close goes ahead, so after a cancelled close
                // the next attempt saves again.
                if (!e.Cancel)
                {
                    if(rootLayoutControl != null)
                        rootLayoutControl.LayoutUpdate -= RootLayoutControl_LayoutUpdate;
                    Load -= StateFullForm_Load;
                    FormClosing -= StateFullForm_FormClosing;
                }
            }
        }

        /// <summary>
        /// These explicit interface members forward to the form's own Close method and events.
        /// </summary>
        void IView.Close()
        {
            Close();
        }

        event EventHandler IView.Closed
        {
            add { Closed += value; }
            remove { Closed -= value; }
        }

        event EventHandler IView.Shown
        {
            add { Shown += value; }
            remove { Shown -= value; }
        }

        event FormClosingEventHandler IView.FormClosing
        {
            add { FormClosing += value; }
            remove { FormClosing -= value; }
        }

    }
}
