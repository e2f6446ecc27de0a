namespace Costs.Presentation.Forms.PaperDocsGenerator
{
    partial class PaperDocsGeneratorForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaperDocsGeneratorForm));
            this.rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.amountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.licenseDurationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.workplaceCountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButtonDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDownload = new DevExpress.XtraEditors.SimpleButton();
            this.organizationPhoneTextBox = new DevExpress.XtraEditors.TextEdit();
            this.organizationEmailTextBox = new DevExpress.XtraEditors.TextEdit();
            this.organizationOktmoTextBox = new DevExpress.XtraEditors.TextEdit();
            this.organizationOkpoTextBox = new DevExpress.XtraEditors.TextEdit();
            this.organizationOkatoTextBox = new DevExpress.XtraEditors.TextEdit();
            this.organizationOgrnTextBox = new DevExpress.XtraEditors.TextEdit();
            this.organizationAddressTextBox = new DevExpress.XtraEditors.MemoEdit();
            this.organizationFullnameTextBox = new DevExpress.XtraEditors.TextEdit();
            this.payerActsBasedTextBox = new DevExpress.XtraEditors.TextEdit();
            this.payerConfidantTextBox = new DevExpress.XtraEditors.TextEdit();
            this.signatoryComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.paymentTermsComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lawComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.productComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.counterpartyComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.customerTextBox = new DevExpress.XtraEditors.TextEdit();
            this.kppTextBox = new DevExpress.XtraEditors.TextEdit();
            this.innTextBox = new DevExpress.XtraEditors.TextEdit();
            this.rootLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.requiredLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemInn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemKpp = new DevExpress.XtraLayout.LayoutControlItem();
            this.optionalLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemCustomer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCounterparty = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLaw = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPaymentTerms = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSignatory = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPayerConfidant = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPayerActsBased = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOrganizationFullname = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOrganizationAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOrganizationOgrn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOrganizationOkato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOrganizationOkpo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOrganizationOktmo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOrganizationEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOrganizationPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.footerLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.footerEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDownloadButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlExtraBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMainContent)).BeginInit();
            this.panelControlMainContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).BeginInit();
            this.rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.amountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.licenseDurationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workplaceCountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationPhoneTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationEmailTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationOktmoTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationOkpoTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationOkatoTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationOgrnTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationAddressTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationFullnameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payerActsBasedTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payerConfidantTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.signatoryComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentTermsComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lawComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterpartyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kppTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.innTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.requiredLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKpp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionalLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCounterparty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLaw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPaymentTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSignatory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPayerConfidant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPayerActsBased)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationFullname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationOgrn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationOkato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationOkpo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationOktmo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownloadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlExtraBottom
            // 
            this.panelControlExtraBottom.Size = new System.Drawing.Size(653, 64);
            // 
            // panelControlMainContent
            // 
            this.panelControlMainContent.Controls.Add(this.rootLayoutControl);
            this.panelControlMainContent.Size = new System.Drawing.Size(847, 655);
            // 
            // rootLayoutControl
            // 
            this.rootLayoutControl.Controls.Add(this.amountTextEdit);
            this.rootLayoutControl.Controls.Add(this.licenseDurationTextEdit);
            this.rootLayoutControl.Controls.Add(this.workplaceCountTextEdit);
            this.rootLayoutControl.Controls.Add(this.memoEdit1);
            this.rootLayoutControl.Controls.Add(this.simpleButtonDefaults);
            this.rootLayoutControl.Controls.Add(this.simpleButtonDownload);
            this.rootLayoutControl.Controls.Add(this.organizationPhoneTextBox);
            this.rootLayoutControl.Controls.Add(this.organizationEmailTextBox);
            this.rootLayoutControl.Controls.Add(this.organizationOktmoTextBox);
            this.rootLayoutControl.Controls.Add(this.organizationOkpoTextBox);
            this.rootLayoutControl.Controls.Add(this.organizationOkatoTextBox);
            this.rootLayoutControl.Controls.Add(this.organizationOgrnTextBox);
            this.rootLayoutControl.Controls.Add(this.organizationAddressTextBox);
            this.rootLayoutControl.Controls.Add(this.organizationFullnameTextBox);
            this.rootLayoutControl.Controls.Add(this.payerActsBasedTextBox);
            this.rootLayoutControl.Controls.Add(this.payerConfidantTextBox);
            this.rootLayoutControl.Controls.Add(this.signatoryComboBox);
            this.rootLayoutControl.Controls.Add(this.paymentTermsComboBox);
            this.rootLayoutControl.Controls.Add(this.lawComboBox);
            this.rootLayoutControl.Controls.Add(this.productComboBox);
            this.rootLayoutControl.Controls.Add(this.counterpartyComboBox);
            this.rootLayoutControl.Controls.Add(this.customerTextBox);
            this.rootLayoutControl.Controls.Add(this.kppTextBox);
            this.rootLayoutControl.Controls.Add(this.innTextBox);
            this.rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.rootLayoutControl.Name = "rootLayoutControl";
            this.rootLayoutControl.Root = this.rootLayoutGroup;
            this.rootLayoutControl.Size = new System.Drawing.Size(847, 655);
            this.rootLayoutControl.TabIndex = 0;
            this.rootLayoutControl.Text = "layoutControl1";
            // 
            // amountTextEdit
            // 
            this.amountTextEdit.Location = new System.Drawing.Point(206, 176);
            this.amountTextEdit.Name = "amountTextEdit";
            this.amountTextEdit.Size = new System.Drawing.Size(600, 20);
            this.amountTextEdit.StyleController = this.rootLayoutControl;
            this.amountTextEdit.TabIndex = 30;
            // 
            // licenseDurationTextEdit
            // 
            this.licenseDurationTextEdit.Location = new System.Drawing.Point(206, 410);
            this.licenseDurationTextEdit.Name = "licenseDurationTextEdit";
            this.licenseDurationTextEdit.Size = new System.Drawing.Size(600, 20);
            this.licenseDurationTextEdit.StyleController = this.rootLayoutControl;
            this.licenseDurationTextEdit.TabIndex = 29;
            // 
            // workplaceCountTextEdit
            // 
            this.workplaceCountTextEdit.Location = new System.Drawing.Point(206, 386);
            this.workplaceCountTextEdit.Name = "workplaceCountTextEdit";
            this.workplaceCountTextEdit.Size = new System.Drawing.Size(600, 20);
            this.workplaceCountTextEdit.StyleController = this.rootLayoutControl;
            this.workplaceCountTextEdit.TabIndex = 28;
            // 
            // memoEdit1
            // 
            this.memoEdit1.EditValue = resources.GetString("memoEdit1.EditValue");
            this.memoEdit1.Location = new System.Drawing.Point(24, 24);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.memoEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit1.Size = new System.Drawing.Size(646, 58);
            this.memoEdit1.StyleController = this.rootLayoutControl;
            this.memoEdit1.TabIndex = 27;
            this.memoEdit1.TabStop = false;
            // 
            // simpleButtonDefaults
            // 
            this.simpleButtonDefaults.Location = new System.Drawing.Point(674, 24);
            this.simpleButtonDefaults.Name = "simpleButtonDefaults";
            this.simpleButtonDefaults.Size = new System.Drawing.Size(132, 22);
            this.simpleButtonDefaults.StyleController = this.rootLayoutControl;
            this.simpleButtonDefaults.TabIndex = 26;
            this.simpleButtonDefaults.Text = "Значения по умолчанию";
            // 
            // simpleButtonDownload
            // 
            this.simpleButtonDownload.Location = new System.Drawing.Point(674, 60);
            this.simpleButtonDownload.Name = "simpleButtonDownload";
            this.simpleButtonDownload.Size = new System.Drawing.Size(132, 22);
            this.simpleButtonDownload.StyleController = this.rootLayoutControl;
            this.simpleButtonDownload.TabIndex = 22;
            this.simpleButtonDownload.Text = "Скачать договор";
            // 
            // organizationPhoneTextBox
            // 
            this.organizationPhoneTextBox.Location = new System.Drawing.Point(206, 646);
            this.organizationPhoneTextBox.Name = "organizationPhoneTextBox";
            this.organizationPhoneTextBox.Size = new System.Drawing.Size(600, 20);
            this.organizationPhoneTextBox.StyleController = this.rootLayoutControl;
            this.organizationPhoneTextBox.TabIndex = 21;
            // 
            // organizationEmailTextBox
            // 
            this.organizationEmailTextBox.Location = new System.Drawing.Point(206, 622);
            this.organizationEmailTextBox.Name = "organizationEmailTextBox";
            this.organizationEmailTextBox.Size = new System.Drawing.Size(600, 20);
            this.organizationEmailTextBox.StyleController = this.rootLayoutControl;
            this.organizationEmailTextBox.TabIndex = 20;
            // 
            // organizationOktmoTextBox
            // 
            this.organizationOktmoTextBox.Location = new System.Drawing.Point(206, 598);
            this.organizationOktmoTextBox.Name = "organizationOktmoTextBox";
            this.organizationOktmoTextBox.Size = new System.Drawing.Size(600, 20);
            this.organizationOktmoTextBox.StyleController = this.rootLayoutControl;
            this.organizationOktmoTextBox.TabIndex = 19;
            // 
            // organizationOkpoTextBox
            // 
            this.organizationOkpoTextBox.Location = new System.Drawing.Point(206, 574);
            this.organizationOkpoTextBox.Name = "organizationOkpoTextBox";
            this.organizationOkpoTextBox.Size = new System.Drawing.Size(600, 20);
            this.organizationOkpoTextBox.StyleController = this.rootLayoutControl;
            this.organizationOkpoTextBox.TabIndex = 18;
            // 
            // organizationOkatoTextBox
            // 
            this.organizationOkatoTextBox.Location = new System.Drawing.Point(206, 550);
            this.organizationOkatoTextBox.Name = "organizationOkatoTextBox";
            this.organizationOkatoTextBox.Size = new System.Drawing.Size(600, 20);
            this.organizationOkatoTextBox.StyleController = this.rootLayoutControl;
            this.organizationOkatoTextBox.TabIndex = 17;
            // 
            // organizationOgrnTextBox
            // 
            this.organizationOgrnTextBox.Location = new System.Drawing.Point(206, 526);
            this.organizationOgrnTextBox.Name = "organizationOgrnTextBox";
            this.organizationOgrnTextBox.Size = new System.Drawing.Size(600, 20);
            this.organizationOgrnTextBox.StyleController = this.rootLayoutControl;
            this.organizationOgrnTextBox.TabIndex = 16;
            // 
            // organizationAddressTextBox
            // 
            this.organizationAddressTextBox.Location = new System.Drawing.Point(206, 506);
            this.organizationAddressTextBox.Name = "organizationAddressTextBox";
            this.organizationAddressTextBox.Size = new System.Drawing.Size(600, 16);
            this.organizationAddressTextBox.StyleController = this.rootLayoutControl;
            this.organizationAddressTextBox.TabIndex = 15;
            // 
            // organizationFullnameTextBox
            // 
            this.organizationFullnameTextBox.Location = new System.Drawing.Point(206, 482);
            this.organizationFullnameTextBox.Name = "organizationFullnameTextBox";
            this.organizationFullnameTextBox.Size = new System.Drawing.Size(600, 20);
            this.organizationFullnameTextBox.StyleController = this.rootLayoutControl;
            this.organizationFullnameTextBox.TabIndex = 14;
            // 
            // payerActsBasedTextBox
            // 
            this.payerActsBasedTextBox.Location = new System.Drawing.Point(206, 458);
            this.payerActsBasedTextBox.Name = "payerActsBasedTextBox";
            this.payerActsBasedTextBox.Size = new System.Drawing.Size(600, 20);
            this.payerActsBasedTextBox.StyleController = this.rootLayoutControl;
            this.payerActsBasedTextBox.TabIndex = 13;
            // 
            // payerConfidantTextBox
            // 
            this.payerConfidantTextBox.Location = new System.Drawing.Point(206, 434);
            this.payerConfidantTextBox.Name = "payerConfidantTextBox";
            this.payerConfidantTextBox.Size = new System.Drawing.Size(600, 20);
            this.payerConfidantTextBox.StyleController = this.rootLayoutControl;
            this.payerConfidantTextBox.TabIndex = 12;
            // 
            // signatoryComboBox
            // 
            this.signatoryComboBox.Location = new System.Drawing.Point(206, 362);
            this.signatoryComboBox.Name = "signatoryComboBox";
            this.signatoryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.signatoryComboBox.Size = new System.Drawing.Size(600, 20);
            this.signatoryComboBox.StyleController = this.rootLayoutControl;
            this.signatoryComboBox.TabIndex = 8;
            // 
            // paymentTermsComboBox
            // 
            this.paymentTermsComboBox.Location = new System.Drawing.Point(206, 338);
            this.paymentTermsComboBox.Name = "paymentTermsComboBox";
            this.paymentTermsComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.paymentTermsComboBox.Size = new System.Drawing.Size(600, 20);
            this.paymentTermsComboBox.StyleController = this.rootLayoutControl;
            this.paymentTermsComboBox.TabIndex = 7;
            // 
            // lawComboBox
            // 
            this.lawComboBox.Location = new System.Drawing.Point(206, 314);
            this.lawComboBox.Name = "lawComboBox";
            this.lawComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lawComboBox.Size = new System.Drawing.Size(600, 20);
            this.lawComboBox.StyleController = this.rootLayoutControl;
            this.lawComboBox.TabIndex = 6;
            // 
            // productComboBox
            // 
            this.productComboBox.Location = new System.Drawing.Point(206, 290);
            this.productComboBox.Name = "productComboBox";
            this.productComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.productComboBox.Size = new System.Drawing.Size(600, 20);
            this.productComboBox.StyleController = this.rootLayoutControl;
            this.productComboBox.TabIndex = 5;
            // 
            // counterpartyComboBox
            // 
            this.counterpartyComboBox.Location = new System.Drawing.Point(206, 266);
            this.counterpartyComboBox.Name = "counterpartyComboBox";
            this.counterpartyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.counterpartyComboBox.Size = new System.Drawing.Size(600, 20);
            this.counterpartyComboBox.StyleController = this.rootLayoutControl;
            this.counterpartyComboBox.TabIndex = 4;
            // 
            // customerTextBox
            // 
            this.customerTextBox.Location = new System.Drawing.Point(206, 242);
            this.customerTextBox.Name = "customerTextBox";
            this.customerTextBox.Size = new System.Drawing.Size(600, 20);
            this.customerTextBox.StyleController = this.rootLayoutControl;
            this.customerTextBox.TabIndex = 3;
            // 
            // kppTextBox
            // 
            this.kppTextBox.Location = new System.Drawing.Point(206, 152);
            this.kppTextBox.Name = "kppTextBox";
            this.kppTextBox.Size = new System.Drawing.Size(600, 20);
            this.kppTextBox.StyleController = this.rootLayoutControl;
            this.kppTextBox.TabIndex = 2;
            // 
            // innTextBox
            // 
            this.innTextBox.Location = new System.Drawing.Point(206, 128);
            this.innTextBox.Name = "innTextBox";
            this.innTextBox.Size = new System.Drawing.Size(600, 20);
            this.innTextBox.StyleController = this.rootLayoutControl;
            this.innTextBox.TabIndex = 1;
            // 
            // rootLayoutGroup
            // 
            this.rootLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.rootLayoutGroup.GroupBordersVisible = false;
            this.rootLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.requiredLayoutGroup,
            this.optionalLayoutGroup,
            this.footerLayoutGroup,
            this.layoutControlGroup1});
            this.rootLayoutGroup.Name = "rootLayoutGroup";
            this.rootLayoutGroup.Size = new System.Drawing.Size(830, 700);
            this.rootLayoutGroup.TextVisible = false;
            // 
            // requiredLayoutGroup
            // 
            this.requiredLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemInn,
            this.layoutControlItemKpp,
            this.layoutControlItem5});
            this.requiredLayoutGroup.Location = new System.Drawing.Point(0, 86);
            this.requiredLayoutGroup.Name = "requiredLayoutGroup";
            this.requiredLayoutGroup.Size = new System.Drawing.Size(810, 114);
            this.requiredLayoutGroup.Text = "Обязательные параметры";
            // 
            // layoutControlItemInn
            // 
            this.layoutControlItemInn.Control = this.innTextBox;
            this.layoutControlItemInn.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemInn.Name = "layoutControlItemInn";
            this.layoutControlItemInn.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemInn.Text = "ИНН";
            this.layoutControlItemInn.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemKpp
            // 
            this.layoutControlItemKpp.Control = this.kppTextBox;
            this.layoutControlItemKpp.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemKpp.Name = "layoutControlItemKpp";
            this.layoutControlItemKpp.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemKpp.Text = "КПП";
            this.layoutControlItemKpp.TextSize = new System.Drawing.Size(179, 13);
            // 
            // optionalLayoutGroup
            // 
            this.optionalLayoutGroup.ExpandButtonVisible = true;
            this.optionalLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemCustomer,
            this.layoutControlItemCounterparty,
            this.layoutControlItemProduct,
            this.layoutControlItemLaw,
            this.layoutControlItemPaymentTerms,
            this.layoutControlItemSignatory,
            this.layoutControlItemPayerConfidant,
            this.layoutControlItemPayerActsBased,
            this.layoutControlItemOrganizationFullname,
            this.layoutControlItemOrganizationAddress,
            this.layoutControlItemOrganizationOgrn,
            this.layoutControlItemOrganizationOkato,
            this.layoutControlItemOrganizationOkpo,
            this.layoutControlItemOrganizationOktmo,
            this.layoutControlItemOrganizationEmail,
            this.layoutControlItemOrganizationPhone,
            this.layoutControlItem2,
            this.layoutControlItem4});
            this.optionalLayoutGroup.Location = new System.Drawing.Point(0, 200);
            this.optionalLayoutGroup.Name = "optionalLayoutGroup";
            this.optionalLayoutGroup.Size = new System.Drawing.Size(810, 470);
            this.optionalLayoutGroup.Text = "Необязательные параметры";
            // 
            // layoutControlItemCustomer
            // 
            this.layoutControlItemCustomer.Control = this.customerTextBox;
            this.layoutControlItemCustomer.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemCustomer.Name = "layoutControlItemCustomer";
            this.layoutControlItemCustomer.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemCustomer.Text = "Заказчик";
            this.layoutControlItemCustomer.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemCounterparty
            // 
            this.layoutControlItemCounterparty.Control = this.counterpartyComboBox;
            this.layoutControlItemCounterparty.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemCounterparty.Name = "layoutControlItemCounterparty";
            this.layoutControlItemCounterparty.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemCounterparty.Text = "Контрагент";
            this.layoutControlItemCounterparty.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemProduct
            // 
            this.layoutControlItemProduct.Control = this.productComboBox;
            this.layoutControlItemProduct.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemProduct.Name = "layoutControlItemProduct";
            this.layoutControlItemProduct.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemProduct.Text = "Продукт";
            this.layoutControlItemProduct.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemLaw
            // 
            this.layoutControlItemLaw.Control = this.lawComboBox;
            this.layoutControlItemLaw.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemLaw.Name = "layoutControlItemLaw";
            this.layoutControlItemLaw.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemLaw.Text = "Закон";
            this.layoutControlItemLaw.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemPaymentTerms
            // 
            this.layoutControlItemPaymentTerms.Control = this.paymentTermsComboBox;
            this.layoutControlItemPaymentTerms.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemPaymentTerms.Name = "layoutControlItemPaymentTerms";
            this.layoutControlItemPaymentTerms.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemPaymentTerms.Text = "Условия оплаты";
            this.layoutControlItemPaymentTerms.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemSignatory
            // 
            this.layoutControlItemSignatory.Control = this.signatoryComboBox;
            this.layoutControlItemSignatory.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItemSignatory.Name = "layoutControlItemSignatory";
            this.layoutControlItemSignatory.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemSignatory.Text = "Подписант";
            this.layoutControlItemSignatory.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemPayerConfidant
            // 
            this.layoutControlItemPayerConfidant.Control = this.payerConfidantTextBox;
            this.layoutControlItemPayerConfidant.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItemPayerConfidant.Name = "layoutControlItemPayerConfidant";
            this.layoutControlItemPayerConfidant.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemPayerConfidant.Text = "Доверенное лицо плательщика";
            this.layoutControlItemPayerConfidant.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemPayerActsBased
            // 
            this.layoutControlItemPayerActsBased.Control = this.payerActsBasedTextBox;
            this.layoutControlItemPayerActsBased.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItemPayerActsBased.Name = "layoutControlItemPayerActsBased";
            this.layoutControlItemPayerActsBased.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemPayerActsBased.Text = "Действует на основании";
            this.layoutControlItemPayerActsBased.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemOrganizationFullname
            // 
            this.layoutControlItemOrganizationFullname.Control = this.organizationFullnameTextBox;
            this.layoutControlItemOrganizationFullname.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItemOrganizationFullname.Name = "layoutControlItemOrganizationFullname";
            this.layoutControlItemOrganizationFullname.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemOrganizationFullname.Text = "Полное наименование организации";
            this.layoutControlItemOrganizationFullname.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemOrganizationAddress
            // 
            this.layoutControlItemOrganizationAddress.Control = this.organizationAddressTextBox;
            this.layoutControlItemOrganizationAddress.Location = new System.Drawing.Point(0, 264);
            this.layoutControlItemOrganizationAddress.Name = "layoutControlItemOrganizationAddress";
            this.layoutControlItemOrganizationAddress.Size = new System.Drawing.Size(786, 20);
            this.layoutControlItemOrganizationAddress.Text = "Адрес организации";
            this.layoutControlItemOrganizationAddress.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemOrganizationOgrn
            // 
            this.layoutControlItemOrganizationOgrn.Control = this.organizationOgrnTextBox;
            this.layoutControlItemOrganizationOgrn.Location = new System.Drawing.Point(0, 284);
            this.layoutControlItemOrganizationOgrn.Name = "layoutControlItemOrganizationOgrn";
            this.layoutControlItemOrganizationOgrn.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemOrganizationOgrn.Text = "ОГРН";
            this.layoutControlItemOrganizationOgrn.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemOrganizationOkato
            // 
            this.layoutControlItemOrganizationOkato.Control = this.organizationOkatoTextBox;
            this.layoutControlItemOrganizationOkato.Location = new System.Drawing.Point(0, 308);
            this.layoutControlItemOrganizationOkato.Name = "layoutControlItemOrganizationOkato";
            this.layoutControlItemOrganizationOkato.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemOrganizationOkato.Text = "ОКАТО";
            this.layoutControlItemOrganizationOkato.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemOrganizationOkpo
            // 
            this.layoutControlItemOrganizationOkpo.Control = this.organizationOkpoTextBox;
            this.layoutControlItemOrganizationOkpo.Location = new System.Drawing.Point(0, 332);
            this.layoutControlItemOrganizationOkpo.Name = "layoutControlItemOrganizationOkpo";
            this.layoutControlItemOrganizationOkpo.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemOrganizationOkpo.Text = "ОКПО";
            this.layoutControlItemOrganizationOkpo.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemOrganizationOktmo
            // 
            this.layoutControlItemOrganizationOktmo.Control = this.organizationOktmoTextBox;
            this.layoutControlItemOrganizationOktmo.Location = new System.Drawing.Point(0, 356);
            this.layoutControlItemOrganizationOktmo.Name = "layoutControlItemOrganizationOktmo";
            this.layoutControlItemOrganizationOktmo.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemOrganizationOktmo.Text = "ОКТМО";
            this.layoutControlItemOrganizationOktmo.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemOrganizationEmail
            // 
            this.layoutControlItemOrganizationEmail.Control = this.organizationEmailTextBox;
            this.layoutControlItemOrganizationEmail.Location = new System.Drawing.Point(0, 380);
            this.layoutControlItemOrganizationEmail.Name = "layoutControlItemOrganizationEmail";
            this.layoutControlItemOrganizationEmail.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemOrganizationEmail.Text = "E-mail";
            this.layoutControlItemOrganizationEmail.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItemOrganizationPhone
            // 
            this.layoutControlItemOrganizationPhone.Control = this.organizationPhoneTextBox;
            this.layoutControlItemOrganizationPhone.Location = new System.Drawing.Point(0, 404);
            this.layoutControlItemOrganizationPhone.Name = "layoutControlItemOrganizationPhone";
            this.layoutControlItemOrganizationPhone.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItemOrganizationPhone.Text = "Телефон";
            this.layoutControlItemOrganizationPhone.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.workplaceCountTextEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItem2.Text = "Количество рабочих мест";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.licenseDurationTextEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItem4.Text = "Срок лицензии (месяцев)";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.amountTextEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(786, 24);
            this.layoutControlItem5.Text = "Сумма";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(179, 13);
            // 
            // footerLayoutGroup
            // 
            this.footerLayoutGroup.GroupBordersVisible = false;
            this.footerLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.footerEmptySpaceItem});
            this.footerLayoutGroup.Location = new System.Drawing.Point(0, 670);
            this.footerLayoutGroup.Name = "footerLayoutGroup";
            this.footerLayoutGroup.Size = new System.Drawing.Size(810, 10);
            this.footerLayoutGroup.TextVisible = false;
            // 
            // footerEmptySpaceItem
            // 
            this.footerEmptySpaceItem.AllowHotTrack = false;
            this.footerEmptySpaceItem.Location = new System.Drawing.Point(0, 0);
            this.footerEmptySpaceItem.Name = "footerEmptySpaceItem";
            this.footerEmptySpaceItem.Size = new System.Drawing.Size(810, 10);
            this.footerEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItemDownloadButton,
            this.emptySpaceItem1,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(810, 86);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonDefaults;
            this.layoutControlItem3.Location = new System.Drawing.Point(650, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(136, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItemDownloadButton
            // 
            this.layoutControlItemDownloadButton.Control = this.simpleButtonDownload;
            this.layoutControlItemDownloadButton.Location = new System.Drawing.Point(650, 36);
            this.layoutControlItemDownloadButton.Name = "layoutControlItemDownloadButton";
            this.layoutControlItemDownloadButton.Size = new System.Drawing.Size(136, 26);
            this.layoutControlItemDownloadButton.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDownloadButton.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(650, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(136, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.memoEdit1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(650, 62);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "docx";
            this.saveFileDialog.Filter = "Документы Word (*.docx)|*.docx|Все файлы (*.*)|*.*";
            this.saveFileDialog.Title = "Сохранение договора PaperDocsGenerator";
            // 
            // PaperDocsGeneratorForm
            // 
            this.AcceptButton = this.simpleButtonDownload;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 719);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(859, 699);
            this.Name = "PaperDocsGeneratorForm";
            this.Text = "Запросить продление";
            this.Title = "Запросить продление";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlExtraBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMainContent)).EndInit();
            this.panelControlMainContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).EndInit();
            this.rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.amountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.licenseDurationTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workplaceCountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationPhoneTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationEmailTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationOktmoTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationOkpoTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationOkatoTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationOgrnTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationAddressTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationFullnameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payerActsBasedTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payerConfidantTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.signatoryComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentTermsComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lawComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterpartyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kppTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.innTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.requiredLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKpp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionalLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCounterparty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLaw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPaymentTerms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSignatory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPayerConfidant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPayerActsBased)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationFullname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationOgrn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationOkato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationOkpo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationOktmo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownloadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl rootLayoutControl;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDownload;
        private DevExpress.XtraEditors.TextEdit organizationPhoneTextBox;
        private DevExpress.XtraEditors.TextEdit organizationEmailTextBox;
        private DevExpress.XtraEditors.TextEdit organizationOktmoTextBox;
        private DevExpress.XtraEditors.TextEdit organizationOkpoTextBox;
        private DevExpress.XtraEditors.TextEdit organizationOkatoTextBox;
        private DevExpress.XtraEditors.TextEdit organizationOgrnTextBox;
        private DevExpress.XtraEditors.MemoEdit organizationAddressTextBox;
        private DevExpress.XtraEditors.TextEdit organizationFullnameTextBox;
        private DevExpress.XtraEditors.TextEdit payerActsBasedTextBox;
        private DevExpress.XtraEditors.TextEdit payerConfidantTextBox;
        private DevExpress.XtraEditors.ComboBoxEdit signatoryComboBox;
        private DevExpress.XtraEditors.ComboBoxEdit paymentTermsComboBox;
        private DevExpress.XtraEditors.ComboBoxEdit lawComboBox;
        private DevExpress.XtraEditors.ComboBoxEdit productComboBox;
        private DevExpress.XtraEditors.ComboBoxEdit counterpartyComboBox;
        private DevExpress.XtraEditors.TextEdit customerTextBox;
        private DevExpress.XtraEditors.TextEdit kppTextBox;
        private DevExpress.XtraEditors.TextEdit innTextBox;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private DevExpress.XtraLayout.LayoutControlGroup rootLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlGroup requiredLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemKpp;
        private DevExpress.XtraLayout.LayoutControlGroup optionalLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCustomer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCounterparty;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProduct;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLaw;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPaymentTerms;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSignatory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPayerConfidant;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPayerActsBased;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrganizationFullname;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrganizationAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrganizationOgrn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrganizationOkato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrganizationOkpo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrganizationOktmo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrganizationEmail;
        private DevExpress.XtraLayout.LayoutControlGroup footerLayoutGroup;
        private DevExpress.XtraLayout.EmptySpaceItem footerEmptySpaceItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDownloadButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrganizationPhone;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefaults;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit licenseDurationTextEdit;
        private DevExpress.XtraEditors.TextEdit workplaceCountTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit amountTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
