namespace Costs.Presentation.Forms.Закупки.Извещения
{
    partial class ИзвещениеControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.планированиеTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.ОписаниеXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.описаниеИзвещенияTabPageControl = new Costs.Presentation.Forms.Закупки.Извещения.Описание.ОписаниеИзвещенияTabPageControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.спецификацииXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.спецификацияЗакупкаTabPageControl1 = new Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.СпецификацияЗакупкаTabPageControl();
            this.specificationMaxPricePanel = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.этапыИсполненияЗакупкиTabPageControl = new Costs.Presentation.Forms.Закупки.Извещения.Этапы.ЭтапыИсполненияЗакупкиTabPageControl();
            this.ПланОплатXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.планОплатыЗакупкиListControl = new ПланОплатыЗакупкиListControl();
            this.ТребованияПреимуществаXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.преимуществаТребованияЗапретыView = new Costs.Presentation.View.Controls.ПреимуществаТребованияЗапретыView();
            this.Требования223XtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.требования223TabPageControl = new Costs.Presentation.Forms.Закупки.Извещения.Требования223.Требования223TabPageControl();
            this.xtraTabPageКритерииОценки = new DevExpress.XtraTab.XtraTabPage();
            this.извещениеКонкурсКритерииОценкиControl = new Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.КонкурсКритерииОценкиControl();
            this.ОбеспечениеИГарантииXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.обеспечениеTabPageControl = new Costs.Presentation.Forms.Закупки.Извещения.ОбеспеченияИГарантии.ОбеспечениеTabPageControl();
            this.предоставлениеКонкурснойДокументацииPage = new DevExpress.XtraTab.XtraTabPage();
            this.предоставлениеДокTabPageControl = new Costs.Presentation.Forms.Закупки.Извещения.ПредоставлениеДок.ПредоставлениеДокTabPageControl();
            this.ДополнительноXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.ПроцедураЗакупкиXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.процедураЗакупкиTabPageControl = new Costs.Presentation.Forms.Закупки.Извещения.ПроцедураЗакупки.ПроцедураЗакупкиTabPageControl();
            this.xtraTabPageПроведение = new DevExpress.XtraTab.XtraTabPage();
            this.проведениеЗакупкиControl = new ПроведениеЗакупкиControl();
            this.извещениеДополнительноTabPageControl = new Costs.Presentation.Forms.Закупки.Извещения.Дополнительно.ИзвещениеДополнительноTabPageControl();
            ((System.ComponentModel.ISupportInitialize)(this.планированиеTabControl)).BeginInit();
            this.планированиеTabControl.SuspendLayout();
            this.ОписаниеXtraTabPage.SuspendLayout();
            this.спецификацииXtraTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.specificationMaxPricePanel)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            this.ПланОплатXtraTabPage.SuspendLayout();
            this.ТребованияПреимуществаXtraTabPage.SuspendLayout();
            this.Требования223XtraTabPage.SuspendLayout();
            this.xtraTabPageКритерииОценки.SuspendLayout();
            this.ОбеспечениеИГарантииXtraTabPage.SuspendLayout();
            this.предоставлениеКонкурснойДокументацииPage.SuspendLayout();
            this.ДополнительноXtraTabPage.SuspendLayout();
            this.ПроцедураЗакупкиXtraTabPage.SuspendLayout();
            this.xtraTabPageПроведение.SuspendLayout();
            this.SuspendLayout();
            // 
            // планированиеTabControl
            // 
            this.планированиеTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.планированиеTabControl.Location = new System.Drawing.Point(0, 0);
            this.планированиеTabControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.планированиеTabControl.Name = "планированиеTabControl";
            this.планированиеTabControl.SelectedTabPage = this.ОписаниеXtraTabPage;
            this.планированиеTabControl.Size = new System.Drawing.Size(1590, 743);
            this.планированиеTabControl.TabIndex = 1;
            this.планированиеTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.ОписаниеXtraTabPage,
            this.спецификацииXtraTabPage,
            this.xtraTabPage1,
            this.ПланОплатXtraTabPage,
            this.ТребованияПреимуществаXtraTabPage,
            this.Требования223XtraTabPage,
            this.xtraTabPageКритерииОценки,
            this.ОбеспечениеИГарантииXtraTabPage,
            this.предоставлениеКонкурснойДокументацииPage,
            this.ДополнительноXtraTabPage,
            this.ПроцедураЗакупкиXtraTabPage,
            this.xtraTabPageПроведение});
            // 
            // ОписаниеXtraTabPage
            // 
            this.ОписаниеXtraTabPage.AutoScroll = true;
            this.ОписаниеXtraTabPage.Controls.Add(this.описаниеИзвещенияTabPageControl);
            this.ОписаниеXtraTabPage.Controls.Add(this.panel3);
            this.ОписаниеXtraTabPage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ОписаниеXtraTabPage.Name = "ОписаниеXtraTabPage";
            this.ОписаниеXtraTabPage.Size = new System.Drawing.Size(1584, 715);
            this.ОписаниеXtraTabPage.Text = "Описание";
            // 
            // описаниеИзвещенияTabPageControl
            // 
            this.описаниеИзвещенияTabPageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.описаниеИзвещенияTabPageControl.Location = new System.Drawing.Point(0, 0);
            this.описаниеИзвещенияTabPageControl.Name = "описаниеИзвещенияTabPageControl";
            this.описаниеИзвещенияTabPageControl.Size = new System.Drawing.Size(1584, 715);
            this.описаниеИзвещенияTabPageControl.TabIndex = 133;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1584, 0);
            this.panel3.TabIndex = 132;
            // 
            // спецификацииXtraTabPage
            // 
            this.спецификацииXtraTabPage.Controls.Add(this.спецификацияЗакупкаTabPageControl1);
            this.спецификацииXtraTabPage.Controls.Add(this.specificationMaxPricePanel);
            this.спецификацииXtraTabPage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.спецификацииXtraTabPage.Name = "спецификацииXtraTabPage";
            this.спецификацииXtraTabPage.Size = new System.Drawing.Size(1584, 715);
            this.спецификацииXtraTabPage.Text = "Спецификация";
            // 
            // спецификацияЗакупкаTabPageControl1
            // 
            this.спецификацияЗакупкаTabPageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.спецификацияЗакупкаTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.спецификацияЗакупкаTabPageControl1.Name = "спецификацияЗакупкаTabPageControl1";
            this.спецификацияЗакупкаTabPageControl1.Size = new System.Drawing.Size(1584, 715);
            this.спецификацияЗакупкаTabPageControl1.TabIndex = 21;
            // 
            // specificationMaxPricePanel
            // 
            this.specificationMaxPricePanel.AutoSize = true;
            this.specificationMaxPricePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.specificationMaxPricePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.specificationMaxPricePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.specificationMaxPricePanel.Location = new System.Drawing.Point(0, 0);
            this.specificationMaxPricePanel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.specificationMaxPricePanel.Name = "specificationMaxPricePanel";
            this.specificationMaxPricePanel.Size = new System.Drawing.Size(1584, 0);
            this.specificationMaxPricePanel.TabIndex = 20;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.этапыИсполненияЗакупкиTabPageControl);
            this.xtraTabPage1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1584, 715);
            this.xtraTabPage1.Text = "Этапы исполнения";
            // 
            // этапыИсполненияЗакупкиTabPageControl
            // 
            this.этапыИсполненияЗакупкиTabPageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.этапыИсполненияЗакупкиTabPageControl.Location = new System.Drawing.Point(0, 0);
            this.этапыИсполненияЗакупкиTabPageControl.Name = "этапыИсполненияЗакупкиTabPageControl";
            this.этапыИсполненияЗакупкиTabPageControl.Size = new System.Drawing.Size(1584, 715);
            this.этапыИсполненияЗакупкиTabPageControl.TabIndex = 0;
            // 
            // ПланОплатXtraTabPage
            // 
            this.ПланОплатXtraTabPage.Controls.Add(this.планОплатыЗакупкиListControl);
            this.ПланОплатXtraTabPage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ПланОплатXtraTabPage.Name = "ПланОплатXtraTabPage";
            this.ПланОплатXtraTabPage.Size = new System.Drawing.Size(1584, 715);
            this.ПланОплатXtraTabPage.Text = "План оплаты";
            // 
            // планОплатыЗакупкиListControl
            // 
            this.планОплатыЗакупкиListControl.AddActionSupported = true;
            this.планОплатыЗакупкиListControl.AddCopyActionSupported = true;
            this.планОплатыЗакупкиListControl.AllowRowsReorder = false;
            this.планОплатыЗакупкиListControl.DeleteActionSupported = true;
            this.планОплатыЗакупкиListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.планОплатыЗакупкиListControl.Location = new System.Drawing.Point(0, 0);
            this.планОплатыЗакупкиListControl.Margin = new System.Windows.Forms.Padding(4);
            this.планОплатыЗакупкиListControl.MinimumSize = new System.Drawing.Size(364, 65);
            this.планОплатыЗакупкиListControl.Name = "планОплатыЗакупкиListControl";
            this.планОплатыЗакупкиListControl.OpenActionSupported = true;
            this.планОплатыЗакупкиListControl.Size = new System.Drawing.Size(1584, 715);
            this.планОплатыЗакупкиListControl.TabIndex = 0;
            this.планОплатыЗакупкиListControl.УсловноеФорматированиеVisible = true;
            // 
            // ТребованияПреимуществаXtraTabPage
            // 
            this.ТребованияПреимуществаXtraTabPage.Controls.Add(this.преимуществаТребованияЗапретыView);
            this.ТребованияПреимуществаXtraTabPage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ТребованияПреимуществаXtraTabPage.Name = "ТребованияПреимуществаXtraTabPage";
            this.ТребованияПреимуществаXtraTabPage.Size = new System.Drawing.Size(1584, 715);
            this.ТребованияПреимуществаXtraTabPage.Text = "Преимущества/Требования/Запреты";
            // 
            // преимуществаТребованияЗапретыView
            // 
            this.преимуществаТребованияЗапретыView.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.преимуществаТребованияЗапретыView.Appearance.Options.UseBackColor = true;
            this.преимуществаТребованияЗапретыView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.преимуществаТребованияЗапретыView.Location = new System.Drawing.Point(0, 0);
            this.преимуществаТребованияЗапретыView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.преимуществаТребованияЗапретыView.Name = "преимуществаТребованияЗапретыView";
            this.преимуществаТребованияЗапретыView.Size = new System.Drawing.Size(1584, 715);
            this.преимуществаТребованияЗапретыView.TabIndex = 7;
            // 
            // Требования223XtraTabPage
            // 
            this.Требования223XtraTabPage.Controls.Add(this.требования223TabPageControl);
            this.Требования223XtraTabPage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Требования223XtraTabPage.Name = "Требования223XtraTabPage";
            this.Требования223XtraTabPage.Size = new System.Drawing.Size(1584, 715);
            this.Требования223XtraTabPage.Text = "Требования";
            // 
            // требования223TabPageControl
            // 
            this.требования223TabPageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.требования223TabPageControl.Location = new System.Drawing.Point(0, 0);
            this.требования223TabPageControl.Name = "требования223TabPageControl";
            this.требования223TabPageControl.Size = new System.Drawing.Size(1584, 715);
            this.требования223TabPageControl.TabIndex = 0;
            // 
            // xtraTabPageКритерииОценки
            // 
            this.xtraTabPageКритерииОценки.Controls.Add(this.извещениеКонкурсКритерииОценкиControl);
            this.xtraTabPageКритерииОценки.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.xtraTabPageКритерииОценки.Name = "xtraTabPageКритерииОценки";
            this.xtraTabPageКритерииОценки.Size = new System.Drawing.Size(1584, 715);
            this.xtraTabPageКритерииОценки.Text = "Критерии оценки";
            // 
            // извещениеКонкурсКритерииОценкиControl
            // 
            this.извещениеКонкурсКритерииОценкиControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.извещениеКонкурсКритерииОценкиControl.Location = new System.Drawing.Point(0, 0);
            this.извещениеКонкурсКритерииОценкиControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.извещениеКонкурсКритерииОценкиControl.Name = "извещениеКонкурсКритерииОценкиControl";
            this.извещениеКонкурсКритерииОценкиControl.Size = new System.Drawing.Size(1584, 715);
            this.извещениеКонкурсКритерииОценкиControl.TabIndex = 0;
            // 
            // ОбеспечениеИГарантииXtraTabPage
            // 
            this.ОбеспечениеИГарантииXtraTabPage.Controls.Add(this.обеспечениеTabPageControl);
            this.ОбеспечениеИГарантииXtraTabPage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ОбеспечениеИГарантииXtraTabPage.Name = "ОбеспечениеИГарантииXtraTabPage";
            this.ОбеспечениеИГарантииXtraTabPage.Size = new System.Drawing.Size(1584, 715);
            this.ОбеспечениеИГарантииXtraTabPage.Text = "Обеспечение/Гарантии";
            // 
            // обеспечениеTabPageControl
            // 
            this.обеспечениеTabPageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.обеспечениеTabPageControl.Location = new System.Drawing.Point(0, 0);
            this.обеспечениеTabPageControl.Name = "обеспечениеTabPageControl";
            this.обеспечениеTabPageControl.Size = new System.Drawing.Size(1584, 715);
            this.обеспечениеTabPageControl.TabIndex = 0;
            // 
            // предоставлениеКонкурснойДокументацииPage
            // 
            this.предоставлениеКонкурснойДокументацииPage.Controls.Add(this.предоставлениеДокTabPageControl);
            this.предоставлениеКонкурснойДокументацииPage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.предоставлениеКонкурснойДокументацииPage.Name = "предоставлениеКонкурснойДокументацииPage";
            this.предоставлениеКонкурснойДокументацииPage.Size = new System.Drawing.Size(1584, 715);
            this.предоставлениеКонкурснойДокументацииPage.Text = "Предоставление конкурсной документации";
            // 
            // предоставлениеДокTabPageControl
            // 
            this.предоставлениеДокTabPageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.предоставлениеДокTabPageControl.Location = new System.Drawing.Point(0, 0);
            this.предоставлениеДокTabPageControl.Name = "предоставлениеДокTabPageControl";
            this.предоставлениеДокTabPageControl.Size = new System.Drawing.Size(1584, 715);
            this.предоставлениеДокTabPageControl.TabIndex = 0;
            // 
            // ДополнительноXtraTabPage
            // 
            this.ДополнительноXtraTabPage.Controls.Add(this.извещениеДополнительноTabPageControl);
            this.ДополнительноXtraTabPage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ДополнительноXtraTabPage.Name = "ДополнительноXtraTabPage";
            this.ДополнительноXtraTabPage.Size = new System.Drawing.Size(1584, 715);
            this.ДополнительноXtraTabPage.Text = "Дополнительно";
            // 
            // ПроцедураЗакупкиXtraTabPage
            // 
            this.ПроцедураЗакупкиXtraTabPage.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.ПроцедураЗакупкиXtraTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.ПроцедураЗакупкиXtraTabPage.AutoScroll = true;
            this.ПроцедураЗакупкиXtraTabPage.Controls.Add(this.процедураЗакупкиTabPageControl);
            this.ПроцедураЗакупкиXtraTabPage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ПроцедураЗакупкиXtraTabPage.Name = "ПроцедураЗакупкиXtraTabPage";
            this.ПроцедураЗакупкиXtraTabPage.Size = new System.Drawing.Size(1584, 715);
            this.ПроцедураЗакупкиXtraTabPage.Text = "Процедура закупки";
            // 
            // процедураЗакупкиTabPageControl
            // 
            this.процедураЗакупкиTabPageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.процедураЗакупкиTabPageControl.Location = new System.Drawing.Point(0, 0);
            this.процедураЗакупкиTabPageControl.Name = "процедураЗакупкиTabPageControl";
            this.процедураЗакупкиTabPageControl.Size = new System.Drawing.Size(1584, 715);
            this.процедураЗакупкиTabPageControl.TabIndex = 0;
            // 
            // xtraTabPageПроведение
            // 
            this.xtraTabPageПроведение.Controls.Add(this.проведениеЗакупкиControl);
            this.xtraTabPageПроведение.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.xtraTabPageПроведение.Name = "xtraTabPageПроведение";
            this.xtraTabPageПроведение.Size = new System.Drawing.Size(1584, 715);
            this.xtraTabPageПроведение.Text = "Проведение";
            // 
            // проведениеЗакупкиControl
            // 
            this.проведениеЗакупкиControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.проведениеЗакупкиControl.Location = new System.Drawing.Point(0, 0);
            this.проведениеЗакупкиControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.проведениеЗакупкиControl.Name = "проведениеЗакупкиControl";
            this.проведениеЗакупкиControl.Size = new System.Drawing.Size(1584, 715);
            this.проведениеЗакупкиControl.TabIndex = 0;
            // 
            // извещениеДополнительноTabPageControl
            // 
            this.извещениеДополнительноTabPageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.извещениеДополнительноTabPageControl.Location = new System.Drawing.Point(0, 0);
            this.извещениеДополнительноTabPageControl.Name = "извещениеДополнительноTabPageControl";
            this.извещениеДополнительноTabPageControl.Size = new System.Drawing.Size(1584, 715);
            this.извещениеДополнительноTabPageControl.TabIndex = 0;
            // 
            // ИзвещениеControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.планированиеTabControl);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "ИзвещениеControl";
            this.Size = new System.Drawing.Size(1590, 743);
            ((System.ComponentModel.ISupportInitialize)(this.планированиеTabControl)).EndInit();
            this.планированиеTabControl.ResumeLayout(false);
            this.ОписаниеXtraTabPage.ResumeLayout(false);
            this.ОписаниеXtraTabPage.PerformLayout();
            this.спецификацииXtraTabPage.ResumeLayout(false);
            this.спецификацииXtraTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.specificationMaxPricePanel)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            this.ПланОплатXtraTabPage.ResumeLayout(false);
            this.ТребованияПреимуществаXtraTabPage.ResumeLayout(false);
            this.Требования223XtraTabPage.ResumeLayout(false);
            this.xtraTabPageКритерииОценки.ResumeLayout(false);
            this.ОбеспечениеИГарантииXtraTabPage.ResumeLayout(false);
            this.предоставлениеКонкурснойДокументацииPage.ResumeLayout(false);
            this.ДополнительноXtraTabPage.ResumeLayout(false);
            this.ПроцедураЗакупкиXtraTabPage.ResumeLayout(false);
            this.xtraTabPageПроведение.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl планированиеTabControl;
        private DevExpress.XtraTab.XtraTabPage ОписаниеXtraTabPage;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraTab.XtraTabPage спецификацииXtraTabPage;
        private DevExpress.XtraEditors.PanelControl specificationMaxPricePanel;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage ПланОплатXtraTabPage;
        private ПланОплатыЗакупкиListControl планОплатыЗакупкиListControl;
        private DevExpress.XtraTab.XtraTabPage ТребованияПреимуществаXtraTabPage;
        private Costs.Presentation.View.Controls.ПреимуществаТребованияЗапретыView преимуществаТребованияЗапретыView;
        private DevExpress.XtraTab.XtraTabPage Требования223XtraTabPage;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageКритерииОценки;
        private Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.КонкурсКритерииОценкиControl извещениеКонкурсКритерииОценкиControl;
        private DevExpress.XtraTab.XtraTabPage ОбеспечениеИГарантииXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage предоставлениеКонкурснойДокументацииPage;
        private DevExpress.XtraTab.XtraTabPage ДополнительноXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage ПроцедураЗакупкиXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageПроведение;
        private ПроведениеЗакупкиControl проведениеЗакупкиControl;
        private Costs.Presentation.Forms.Закупки.Извещения.ПроцедураЗакупки.ПроцедураЗакупкиTabPageControl процедураЗакупкиTabPageControl;
        private Costs.Presentation.Forms.Закупки.Извещения.Описание.ОписаниеИзвещенияTabPageControl описаниеИзвещенияTabPageControl;
        private Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.СпецификацияЗакупкаTabPageControl спецификацияЗакупкаTabPageControl1;
        private Costs.Presentation.Forms.Закупки.Извещения.Этапы.ЭтапыИсполненияЗакупкиTabPageControl этапыИсполненияЗакупкиTabPageControl;
        private Costs.Presentation.Forms.Закупки.Извещения.Требования223.Требования223TabPageControl требования223TabPageControl;
        private Costs.Presentation.Forms.Закупки.Извещения.ОбеспеченияИГарантии.ОбеспечениеTabPageControl обеспечениеTabPageControl;
        private Costs.Presentation.Forms.Закупки.Извещения.ПредоставлениеДок.ПредоставлениеДокTabPageControl предоставлениеДокTabPageControl;
        private Costs.Presentation.Forms.Закупки.Извещения.Дополнительно.ИзвещениеДополнительноTabPageControl извещениеДополнительноTabPageControl;
    }
}
