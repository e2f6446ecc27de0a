using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.ТипыПрикрепленныхДокументов;
using Costs.Presentation.Forms.Закупки.UIMappings;
using Costs.Presentation.FormsCommonControls.ФайлControls;
using Costs.Presentation.View.Controls;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки
{
    /// <summary>
    /// OK/Cancel dialog of one file attached to a purchase: the file (uploaded through
    /// FileControl's file service), its description and type. The types offered can be limited by
    /// the purchase; with CheckFileSize a file larger than
    /// ПрикрепленныйФайлForm.МаксимальныйРазмерФайла is refused.
    /// </summary>
    public class ПрикрепленныйФайлEditView : EditorView, IFileDescriptionMappingView
    {
        private readonly MemoEdit описаниеEdit = new MemoEdit { Dock = DockStyle.Top, Height = 50 };
        private readonly ComboBoxEdit типEdit = new ComboBoxEdit { Dock = DockStyle.Top };

        public ПрикрепленныйФайлEditView()
            : this(null, null)
        {
        }

        /// <param name="типAvailable">which types the purchase allows; null allows all.</param>
        /// <param name="извещенияAvailable">whether the purchase has a notice, so notice types may be chosen; null allows them.</param>
        public ПрикрепленныйФайлEditView(Func<ТипПрикрепленногоФайла, bool> типAvailable, Func<bool> извещенияAvailable)
        {
            Name = "ПрикрепленныйФайлEditView";
            Text = "Прикреплённый файл";
            ClientSize = new Size(480, 220);

            FileControl = new AttachedFileControl { Dock = DockStyle.Top };
            var fields = new Panel { Dock = DockStyle.Fill };
            fields.Controls.Add(типEdit);
            fields.Controls.Add(new LabelControl { Text = "Тип документа", Dock = DockStyle.Top });
            fields.Controls.Add(описаниеEdit);
            fields.Controls.Add(new LabelControl { Text = "Описание", Dock = DockStyle.Top });
            fields.Controls.Add(FileControl);
            fields.Controls.Add(new LabelControl { Text = "Файл", Dock = DockStyle.Top });
            Controls.Add(fields);
            fields.BringToFront();

            Description = new StringDataSourceEx(описаниеEdit);
            Тип = new EnumDataSource<ТипПрикрепленногоФайла>(типEdit, false,
                тип => (типAvailable == null || типAvailable(тип))
                       && (извещенияAvailable == null || извещенияAvailable() || !ТипПрикрепленногоФайлаManager.ТипДляИзвещения(тип)))
                .NotNull();

            // A file over the limit is refused as soon as it is chosen.
            FileInfo.ValueChanged += (s, e) =>
            {
                var file = FileInfo.Value;
                if (CheckFileSize && file != null && file.Size > ПрикрепленныйФайлForm.МаксимальныйРазмерФайла)
                {
                    XtraMessageBox.Show(this, "Размер файла превышает " + FileSizeHelper.FileSizeToSmartString(ПрикрепленныйФайлForm.МаксимальныйРазмерФайла) + "Б", Text);
                    FileInfo.Value = null;
                }
            };
        }

        public AttachedFileControl FileControl { get; }

        /// <summary>
        /// Whether files larger than ПрикрепленныйФайлForm.МаксимальныйРазмерФайла are refused.
        /// </summary>
        public bool CheckFileSize { get; set; } = true;

        public IDataSource<string> Description { get; }

        public IDataSource<AttachedFileInfo> FileInfo => FileControl.DataSource;

        public IDataSource<ТипПрикрепленногоФайла> Тип { get; }

        /// <summary>
        /// Shows the dialog for a new file.
        /// </summary>
        public void ShowEditor()
        {
            ShowEditor(EditorMode.Add);
        }
    }
}
