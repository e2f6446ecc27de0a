/*
 * Builds the edit dialog for one attached document, made of a file picker and a multi-line
 * description box, and exposes both to a mapper as data sources.
 */
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Controls;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.ПланГрафикЗакупокExport.Views
{
    /// <summary>
    /// Документ, прикрепляемый к версии плана-графика: файл и его описание.
    /// </summary>
    public class ПрикрепленныйДокументПланаГрафикаЗакупокEditView : EditorView, IПрикрепленныйДокументПланаГрафикаЗакупокMappingView
    {
        private readonly MemoEdit memoEditОписание = new MemoEdit { Dock = DockStyle.Top, Height = 60 };
        private readonly StringDataSourceEx _description;

        public ПрикрепленныйДокументПланаГрафикаЗакупокEditView()
        {
            Name = "ПрикрепленныйДокументПланаГрафикаЗакупокEditView";
            Text = "Прикрепленный документ";
            ClientSize = new Size(480, 180);
            FileControl = new AttachedFileControl { Dock = DockStyle.Top };
            // Top-docked controls stack so that the last one added sits highest. The order below
            // therefore shows the "Файл" label, the file control, the "Описание" label and then
            // the memo.
            var content = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            content.Controls.Add(memoEditОписание);
            content.Controls.Add(new LabelControl { Text = "Описание", Dock = DockStyle.Top });
            content.Controls.Add(FileControl);
            content.Controls.Add(new LabelControl { Text = "Файл", Dock = DockStyle.Top });
            Controls.Add(content);
            // Bringing the panel to the front lays out its Fill docking last, so it takes only the
            // space left by any other docked controls on the form.
            content.BringToFront();
            _description = new StringDataSourceEx(memoEditОписание);
        }

        protected override string EntityName => "Прикрепленный документ";

        public AttachedFileControl FileControl { get; }

        public IDataSource<string> Description => _description;

        /// <summary>
        /// The file value is read from the file control's own data source, so the mapper gets
        /// whatever file the control holds.
        /// </summary>
        public IDataSource<AttachedFileInfo> FileInfo => FileControl.DataSource;
    }
}
