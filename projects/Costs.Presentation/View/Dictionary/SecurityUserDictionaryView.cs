/*
 * Shows security users in a grid dictionary window with a login text column and five boolean
 * permission columns, supplied through the CreateColumnBuilder override of the
 * SimpleDxGridDictionaryView base. InitializeComponent only sizes the inherited grid and panel and
 * sets the title and minimum size, between BeginInit/SuspendLayout and EndInit/ResumeLayout calls.
 */
using System;
using System.Linq.Expressions;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.View.Dictionary
{
    public class SecurityUserDictionaryView : SimpleDxGridDictionaryView<Domain.Security.SecurityUser>
    {
        private System.ComponentModel.IContainer components;

        public SecurityUserDictionaryView()
        {
            InitializeComponent();
        }

        protected sealed override ColumnBuilder<Domain.Security.SecurityUser> CreateColumnBuilder()
        {
            return new ColumnBuilder<Domain.Security.SecurityUser>()
                .String("Имя пользователя", x => x.Login)
                .Bool("Администратор", x => x.IsAdministrator)
                .Bool("Редактирование закупок", x => x.IsЗакупкаEditor)
                .Bool("Редактирование лимитов", x => x.IsЛимитыEditor)
                .Bool("Редактирование планов-графиков", x => x.IsПланГрафикEditor)
                .Bool("Редактирование справочников", x => x.IsДругиеСправочникиEditor)
                ;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the disposing path, and only if it was ever created;
            // the base class always runs afterwards.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)contextMenuStrip).BeginInit();
            SuspendLayout();

            pGridView.Size = new System.Drawing.Size(528, 307);

            panelControl1.Size = new System.Drawing.Size(532, 311);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(536, 378);
            MinimumSize = new System.Drawing.Size(400, 400);
            Name = "SecurityUserDictionaryView";
            Text = "Пользователи";
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)contextMenuStrip).EndInit();
            ResumeLayout(false);
        }
    }
}
