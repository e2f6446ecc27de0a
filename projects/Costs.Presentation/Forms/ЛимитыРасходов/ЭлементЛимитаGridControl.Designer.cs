using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.UICommon;
using System.Windows.Forms;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Forms.ЛимитыРасходов
{
    public partial class ЭлементЛимитаGridControl
    {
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.editableDXGridViewЛимиты = new Mirivex.Controls.EditableDxGrid.EditableDXGridView();

            this.SuspendLayout();

            // 
            // editableDXGridViewЛимиты
            // 
            this.editableDXGridViewЛимиты.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editableDXGridViewЛимиты.Location = new System.Drawing.Point(0, 0);
            this.editableDXGridViewЛимиты.Name = "editableDXGridViewЛимиты";
            this.editableDXGridViewЛимиты.RowAutoHeight = false;
            this.editableDXGridViewЛимиты.ShowGroupPanel = false;
            this.editableDXGridViewЛимиты.Size = new System.Drawing.Size(150, 150);
            this.editableDXGridViewЛимиты.TabIndex = 0;

            // 
            // ЭлементЛимитаGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.editableDXGridViewЛимиты);
            this.Name = "ЭлементЛимитаGridControl";
            this.ResumeLayout(false);

        }

        #endregion

        private Mirivex.Controls.EditableDxGrid.EditableDXGridView editableDXGridViewЛимиты;
    }
}
