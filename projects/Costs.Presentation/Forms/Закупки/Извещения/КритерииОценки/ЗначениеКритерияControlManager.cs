/*
 * Keeps a single overall criterion weight and a pair of split weights (до25 and от25) from being
 * filled at the same time. The constructor stores each editor with its data source and applies the
 * same limits to all three. It then attaches one handler to every source's ValueChanged, so any
 * edit reruns AdjustЗначимость, which clears and disables the losing side.
 */
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки
{
    internal class ЗначениеКритерияControlManager
	{
        readonly DevExpress.XtraEditors.TextEdit textEditЗначениеКритерия;
        readonly DecimalDataSource значимостьDs;
        readonly DevExpress.XtraEditors.TextEdit textEditЗначениеКритерияДо25;
        readonly DecimalDataSource значимостьДо25Ds;
        readonly DevExpress.XtraEditors.TextEdit textEditЗначениеКритерияОт25;
        readonly DecimalDataSource значимостьОт25Ds;

        public ЗначениеКритерияControlManager
            (
                DevExpress.XtraEditors.TextEdit textEditЗначениеКритерия,
			    DecimalDataSource значимостьDs,
			
                DevExpress.XtraEditors.TextEdit textEditЗначениеКритерияДо25,
			    DecimalDataSource значимостьДо25Ds,
			
                DevExpress.XtraEditors.TextEdit textEditЗначениеКритерияОт25,
			    DecimalDataSource значимостьОт25Ds
			)
        {
			this.textEditЗначениеКритерия = textEditЗначениеКритерия;
			this.значимостьDs = значимостьDs;
			
			this.textEditЗначениеКритерияДо25 = textEditЗначениеКритерияДо25;
			this.значимостьДо25Ds = значимостьДо25Ds;
			
			this.textEditЗначениеКритерияОт25 = textEditЗначениеКритерияОт25;
			this.значимостьОт25Ds = значимостьОт25Ds;
			
			// All three data sources get identical MaxValue(100), Precision(2) and OnlyPositive
			// settings, so the overall and split weights share one range.
			SetupDs(значимостьDs);
			SetupDs(значимостьДо25Ds);
			SetupDs(значимостьОт25Ds);
			
			SetupTextEdit(textEditЗначениеКритерия);
			SetupTextEdit(textEditЗначениеКритерияДо25);
			SetupTextEdit(textEditЗначениеКритерияОт25);
			
			this.значимостьDs.ValueChanged += ЗначимостьDs_ValueChanged;
			this.значимостьДо25Ds.ValueChanged += ЗначимостьDs_ValueChanged;
			this.значимостьОт25Ds.ValueChanged += ЗначимостьDs_ValueChanged;
		}
		
		void SetupDs(DecimalDataSource dataSource)
		{
			dataSource.MaxValue(100).Precision(2).OnlyPositive();
		}
		
		void SetupTextEdit(DevExpress.XtraEditors.TextEdit textEdit)
		{
			// Six characters is enough for the widest value in range, such as 100.00.
			textEdit.Properties.MaxLength = 6;
		}
		
		void ЗначимостьDs_ValueChanged(object sender, ValueEventArgs<decimal?> e)
		{
			AdjustЗначимость();
		}

        /// <summary>
        /// Public, so it can also be run outside the ValueChanged handler.
        /// </summary>
        public void AdjustЗначимость()
        {
            // The overall weight wins whenever it is set, even if split weights also hold values.
            // For example, overall 40 with до25 = 10 clears both split weights and leaves only the
            // overall editor enabled.
            if (значимостьDs.Value != null)
            {
                значимостьДо25Ds.Value = null;
                значимостьОт25Ds.Value = null;

                textEditЗначениеКритерияДо25.Enabled = false;
                textEditЗначениеКритерияОт25.Enabled = false;
                textEditЗначениеКритерия.Enabled = true;

                return;
            }

            // Reached only when the overall weight is null. A single split value, such as до25 =
            // 10 with от25 empty, is enough to disable the overall editor.
            if (значимостьДо25Ds.Value != null || значимостьОт25Ds.Value != null)
            {
                значимостьDs.Value = null;

                textEditЗначениеКритерияДо25.Enabled = true;
                textEditЗначениеКритерияОт25.Enabled = true;
                textEditЗначениеКритерия.Enabled = false;

                return;
            }

            // When all three are empty, every editor is enabled, so either scheme can be started.
            textEditЗначениеКритерияДо25.Enabled = true;
            textEditЗначениеКритерияОт25.Enabled = true;
            textEditЗначениеКритерия.Enabled = true;
        }
    }
}
