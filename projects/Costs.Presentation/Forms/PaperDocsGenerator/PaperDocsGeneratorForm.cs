/*
 * Backs a dialog that gathers the parameters of a contract request and exposes them through
 * IPaperDocsGeneratorView. Each editor is wrapped in a typed data source and published as a view
 * property. A request UI mapper copies values between those data sources and one
 * PaperDocsGeneratorRequest kept for the form's whole life. CollectRequest moves editor values
 * into that request, while SetLicenseDefaults and the defaults button change the request and push
 * it back to the editors. The download button only raises DownloadRequested; saving the bytes, the
 * loading state and the error pane are driven from outside through the public methods.
 */
namespace Costs.Presentation.Forms.PaperDocsGenerator
{
    using System;
    using System.Windows.Forms;

    using Costs.ClientApi.Interfaces.PaperDocsGenerator;
    using Costs.Controls.Editors;
    using Costs.Domain.СообщенияВалидации;
    using Costs.Tools;

    using Mirivex.Clr;
    using Mirivex.Clr.Standard;
    using Mirivex.Controls.ControlWrappers;
    using Mirivex.UICommon;

    public partial class PaperDocsGeneratorForm : ValidatingViewBase, IPaperDocsGeneratorView
    {
        /// <summary>
        /// Constructed with this view and used in both directions: FillObject copies editors into a
        /// request, and FillDataSource copies a request into the editors.
        /// </summary>
        private readonly PaperDocsGeneratorRequestUIMapper _uiMapper;

        private StringDataSourceEx _innStringDataSource;
        private StringDataSourceEx _kppStringDataSource;
        private EnumDataSource<CounterpartyOption> _counterpartyEnumDataSource;
        private EnumDataSource<ProductOption> _productEnumDataSource;
        private EnumDataSource<LawOption> _lawEnumDataSource;
        private EnumDataSource<PaymentTermsOption> _paymentTermsEnumDataSource;
        private EnumDataSource<SignatoryOption> _signatoryEnumDataSource;
        private NullIntDataSource _workplaceCountNullIntDataSource;
        private NullIntDataSource _licenseDurationMonthsNullIntDataSource;
        private DecimalDataSource _amountDecimalDataSource;
        private StringDataSourceEx _customerStringDataSource;
        private StringDataSourceEx _confidantStringDataSource;
        private StringDataSourceEx _actsBasedStringDataSource;
        private StringDataSourceEx _addressStringDataSource;
        private StringDataSourceEx _fullNameStringDataSource;
        private StringDataSourceEx _ogrnStringDataSource;
        private StringDataSourceEx _okatoStringDataSource;
        private StringDataSourceEx _okpoStringDataSource;
        private StringDataSourceEx _oktmoStringDataSource;
        private StringDataSourceEx _emailStringDataSource;
        private StringDataSourceEx _phoneStringDataSource;

        /// <summary>
        /// The single request object that every method reuses. CollectRequest returns this same
        /// instance, so a caller that keeps it will see later changes, including those made by the
        /// defaults button.
        /// </summary>
        private readonly PaperDocsGeneratorRequest _paperDocsGeneratorRequest = new PaperDocsGeneratorRequest();

        public IDataSource<string> Inn => _innStringDataSource;

        public IDataSource<string> Kpp => _kppStringDataSource;

        public IDataSource<CounterpartyOption?> Counterparty => _counterpartyEnumDataSource;

        public IDataSource<ProductOption?> Product => _productEnumDataSource;

        public IDataSource<LawOption?> Law => _lawEnumDataSource;

        public IDataSource<PaymentTermsOption?> PaymentTerms => _paymentTermsEnumDataSource;

        public IDataSource<SignatoryOption?> Signatory => _signatoryEnumDataSource;

        public IDataSource<int?> WorkplaceCount => _workplaceCountNullIntDataSource;

        public IDataSource<int?> LicenseDurationMonths => _licenseDurationMonthsNullIntDataSource;

        public IDataSource<decimal?> Amount => _amountDecimalDataSource;

        public IDataSource<string> Customer => _customerStringDataSource;

        public IDataSource<string> Confidant => _confidantStringDataSource;

        public IDataSource<string> ActsBased => _actsBasedStringDataSource;

        public IDataSource<string> Address => _addressStringDataSource;

        public IDataSource<string> FullName => _fullNameStringDataSource;

        public IDataSource<string> Ogrn => _ogrnStringDataSource;

        public IDataSource<string> Okato => _okatoStringDataSource;

        public IDataSource<string> Okpo => _okpoStringDataSource;

        public IDataSource<string> Oktmo => _oktmoStringDataSource;

        public IDataSource<string> Email => _emailStringDataSource;

        public IDataSource<string> Phone => _phoneStringDataSource;

        public event EventHandler DownloadRequested;

        public PaperDocsGeneratorForm()
        {
            // Must run before the data sources are built, because they wrap designer editors that
            // are still null until this call.
            InitializeComponent();

            NotResizeFromConfig = true;

            // Create data sources
            _innStringDataSource = new StringDataSourceEx(innTextBox, null);
            _kppStringDataSource = new StringDataSourceEx(kppTextBox, null);
            _counterpartyEnumDataSource = new EnumDataSource<CounterpartyOption>(counterpartyComboBox, true);
            _productEnumDataSource = new EnumDataSource<ProductOption>(productComboBox, true);
            _lawEnumDataSource = new EnumDataSource<LawOption>(lawComboBox, true);
            _paymentTermsEnumDataSource = new EnumDataSource<PaymentTermsOption>(paymentTermsComboBox, true);
            _signatoryEnumDataSource = new EnumDataSource<SignatoryOption>(signatoryComboBox, true);
            _workplaceCountNullIntDataSource = new NullIntDataSource(workplaceCountTextEdit, true);
            _licenseDurationMonthsNullIntDataSource = new NullIntDataSource(licenseDurationTextEdit, true);
            _amountDecimalDataSource = new DecimalDataSource(amountTextEdit, (decimal?)0m);
            _customerStringDataSource = new StringDataSourceEx(customerTextBox, null);
            _confidantStringDataSource = new StringDataSourceEx(payerConfidantTextBox, null);
            _actsBasedStringDataSource = new StringDataSourceEx(payerActsBasedTextBox, null);
            _addressStringDataSource = new StringDataSourceEx(organizationAddressTextBox);
            _fullNameStringDataSource = new StringDataSourceEx(organizationFullnameTextBox, null);
            _ogrnStringDataSource = new StringDataSourceEx(organizationOgrnTextBox, null);
            _okatoStringDataSource = new StringDataSourceEx(organizationOkatoTextBox, null);
            _okpoStringDataSource = new StringDataSourceEx(organizationOkpoTextBox, null);
            _oktmoStringDataSource = new StringDataSourceEx(organizationOktmoTextBox, null);
            _emailStringDataSource = new StringDataSourceEx(organizationEmailTextBox, null);
            _phoneStringDataSource = new StringDataSourceEx(organizationPhoneTextBox, null);

            // Bind events
            simpleButtonDownload.Click += SimpleButtonDownloadClick;
            simpleButtonDefaults.Click += SimpleButtonDefaultsClick;

            // Created only after every data source is assigned, so any view property the mapper
            // reads from this form is already non-null.
            _uiMapper = new PaperDocsGeneratorRequestUIMapper(this);

            OkText = "ОК";
        }

        /// <summary>
        /// Refreshes the shared request from the current editor values on every call and returns
        /// it, so two calls give the same reference.
        /// </summary>
        public PaperDocsGeneratorRequest CollectRequest()
        {
            _uiMapper.FillObject(_paperDocsGeneratorRequest);
            return _paperDocsGeneratorRequest;
        }

        /// <summary>
        /// Only these three fields are written before FillDataSource copies the whole request into
        /// the editors. Every other editor is therefore reset to what the shared request holds at
        /// that moment, which is the last collected screen values or, on a fresh form, a new
        /// request's initial values. This can overwrite text the user has already typed.
        /// </summary>
        public void SetLicenseDefaults(string inn, string kpp, string customer)
        {
            _paperDocsGeneratorRequest.Inn = inn;
            _paperDocsGeneratorRequest.Kpp = kpp;
            _paperDocsGeneratorRequest.Customer = customer;
            _uiMapper.FillDataSource(_paperDocsGeneratorRequest);
        }

        /// <summary>
        /// The content provider is handed over uncalled, so whether and when the bytes are produced
        /// is decided by FileViewTools.SaveToFile, using the designer's save dialog set to .docx.
        /// </summary>
        public void SaveGeneratedDocument(Func<byte[]> contentProvider, string suggestedFileName)
        {
            FileViewTools.SaveToFile(contentProvider, saveFileDialog, suggestedFileName);
        }

        /// <summary>
        /// Disabling the download button blocks further clicks and so stops repeated
        /// DownloadRequested events during a load. Passing false enables the button again and
        /// restores both cursor settings.
        /// </summary>
        public void SetLoadingState(bool isLoading)
        {
            simpleButtonDownload.Enabled = !isLoading;
            UseWaitCursor = isLoading;
            Cursor = isLoading ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>
        /// When there are errors, the pane is shown and filled with the result wrapped in
        /// CostsValidationResults. Otherwise the pane is hidden and its old errors are cleared, so
        /// stale messages do not stay on screen after a clean run.
        /// </summary>
        public void ShowHideErrors(ValidationResult validationResult)
        {
            if (validationResult.HasErrors())
            {
                ValidatingView.ShowErrorsPane();
                ValidatingView.SetErrors(new ErrorsEventArgs { ValidationResults = new CostsValidationResults(validationResult) });
            }
            else
            {
                ValidatingView.HideErrorsPane();
                ValidatingView.ClearErrors();
            }
        }

        #region events

        /// <summary>
        /// The event carries no data, so a handler has to read the values itself through
        /// CollectRequest.
        /// </summary>
        private void SimpleButtonDownloadClick(object sender, EventArgs e)
        {
            DownloadRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only the contract options, the workplace count and the licence term are set here. Inn,
        /// Kpp, Customer, Amount and the organisation details keep what is on screen, since the
        /// editors are first copied into the shared request.
        /// </summary>
        private void SimpleButtonDefaultsClick(object sender, EventArgs e)
        {
            _uiMapper.FillObject(_paperDocsGeneratorRequest);
            _paperDocsGeneratorRequest.Counterparty = CounterpartyOption.Gov;
            _paperDocsGeneratorRequest.Product = ProductOption.EeoWithLp;
            _paperDocsGeneratorRequest.Law = LawOption.Fz44;
            _paperDocsGeneratorRequest.PaymentTerms = PaymentTermsOption.OneTime;
            _paperDocsGeneratorRequest.Signatory = SignatoryOption.Mihail;
            // Example: after a click the workplace editor shows 1 and the licence term shows 12,
            // whatever they held before.
            _paperDocsGeneratorRequest.WorkplaceCount = 1;
            _paperDocsGeneratorRequest.LicenseDurationMonths = 12;
            // Writes the whole request back to the editors. Fields not set above get the values
            // just read from those same editors, so they appear unchanged.
            _uiMapper.FillDataSource(_paperDocsGeneratorRequest);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is the designer's container; base.Dispose runs in every case, including
            // when the container is null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
