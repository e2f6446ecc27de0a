/*
 * A WinForms control for picking one classifier element, made of a code box, a lookup button and a
 * read-only description box. Each read of the value rebuilds it from the trimmed text of both
 * boxes and runs it through the registered validators. Setting Value writes the boxes with events
 * suppressed, so ValueChanged fires for code edits but not for that write, and then raises
 * ValueSet. The lookup button asks subscribers for search text and opens a presenter from the
 * factory delegate; the element chosen there becomes the value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.Interfaces;
using Mirivex.Clr;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Mirivex.Controls
{
	public class КлассификаторSelectSingleControl : UserControlBase,
	                                                IDataSource<IЭлементСправочника>
	{
		private readonly IErrorProvider errorProvider;

		public event EventHandler<OpenКлассификаторEventArgs> ТребуетсяДругойСправочник;

		/// <summary>
		/// Set while lookupButton_SizeChanged changes the button height, so the resize that change
		/// causes does not re-enter the handler.
		/// </summary>
		private bool inFixingSize;

		private IContainer components;
		private DevExpress.XtraEditors.SimpleButton lookupButton;
		private DevExpress.Utils.DefaultToolTipController defaultToolTipController;
		private DevExpress.XtraEditors.TextEdit CodeTextBox;
		private DevExpress.XtraEditors.TextEdit DescriptionTextBox;

		public event ValueActionHandler<IЭлементСправочника> ValueChanged;
		public event EventHandler ValueSet;
		public event EntityActionHandler<string> OnGetSearchText;
		/// <summary>
		/// When this factory is left null, StartLookup opens nothing.
		/// </summary>
		public Func<PresenterId, IКлассификаторСЛукапомИПереключениемPresenter> CreateУникальныйКлассификаторPresenter { get; set; }

		public void FireValueChanged()
		{
			// Always reports the value as valid without running the validators, unlike
			// OnValueChanged.
			ValueChanged?.Invoke(this, new ValueEventArgs<IЭлементСправочника>(ValueState<IЭлементСправочника>.Valid(Value)));
        }

		/// <summary>
		/// Suppressed while the Value setter writes the text boxes, so CodeTextBoxTextChanged does
		/// not raise ValueChanged for that write.
		/// </summary>
		private EventsGuard eventsGuard = new EventsGuard();
		/// <summary>
		/// Checked in order by Validate, and the first failure decides the message.
		/// </summary>
		private readonly List<Func<IЭлементСправочника, CheckResult>> validators = new List<Func<IЭлементСправочника, CheckResult>>();

		public КлассификаторSelectSingleControl()
		{
			InitializeComponent();

			CodeTextBox.TextChanged += CodeTextBoxTextChanged;
			DescriptionTextBox.TextChanged += DescriptionTextBoxTextChanged;

			errorProvider = ErrorProviderFactory.Create(this);
			errorProvider.SetIconAlignment(this, ErrorIconAlignment.MiddleLeft);

			// Only sets or clears the error icon and never cancels, so focus can still leave a
			// control holding invalid input.
			Validating += (sender, args) =>
				              {
					              ShowUserValidationResult();
				              };

			// Copies the control's appearance font into each editor once its handle exists.
			CodeTextBox.HandleCreated += (sender, args) =>
			{
				CodeTextBox.Font = Appearance.Font;
			};
			DescriptionTextBox.HandleCreated += (sender, args) =>
			{
				DescriptionTextBox.Font = Appearance.Font;
			};
		}

		[Browsable(false)]
		public DevExpress.XtraEditors.TextEdit CodeTextControl
		{
			get { return CodeTextBox; }
		}

		public bool CodeTextBoxReadOnly
		{
			get
			{
				return CodeTextBox.Properties.ReadOnly;
			}
			set
			{
				CodeTextBox.Properties.ReadOnly = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IЭлементСправочника Value
		{
			// Nothing is cached, so every read reflects the current text.
			get { return ValueOrEmpty(); }
			set
			{
				// Suppress events so that the text writes below do not raise ValueChanged.
				eventsGuard.SupressEvents();
				try
				{
					if (value != null)
					{
						DescriptionTextBox.Text = value.Описание;
						// CodeTextBoxTextChanged clears the description whenever the code becomes
						// empty, even while events are suppressed, so a value with an empty code
						// ends up with an empty description.
						if (value.Код != CodeTextBox.Text)
						{
							CodeTextBox.Text = value.Код;
						}
					}
					else
					{
						DescriptionTextBox.Text = string.Empty;
						CodeTextBox.Text = string.Empty;
					}
				}
				finally
				{
					// The finally block resumes events even if a text write throws.
					eventsGuard.ResumeEvents();
				}

                //получаем событие внешней системы о смене значения
                ValueSet?.Invoke(this, EventArgs.Empty);
            }
		}

		[Browsable(true)]
		public Size CodeTextBoxSize
		{
			get
			{
				return CodeTextBox.Size;
			}
			set
			{
				CodeTextBox.Size = value;
			}
		}

		protected override Size DefaultSize
		{
			// Matches the MinimumSize set in InitializeComponent.
			get { return new Size(270, 21); }
		}

		protected override Size MinSizeForLayoutControl()
		{
			return DefaultSize;
		}

		protected override Size MaxSizeForLayoutControl()
		{
			// The height cap is the code box height, and lookupButton_SizeChanged applies the same
			// cap.
			return new Size(0,
			                CodeTextBox.Height);
		}

		public void ResetToDefault()
		{
			// The events guard is not used here, so unlike setting Value to null this can raise
			// ValueChanged and never raises ValueSet.
			DescriptionTextBox.Text = string.Empty;
			CodeTextBox.Text = string.Empty;
		}

		public bool IsValid
		{
			get
			{
				return ValidateData().IsSuccess;
			}
		}

		public void ShowUserValidationResult()
		{
			var checkResult = ValidateData();
			// A null message clears the error icon.
			errorProvider.SetError(this, checkResult.IsSuccess ? null : checkResult.FailMessage, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default);

			//автоматом раскрываем все вкладки, чтобы этот контрол стал виден пользователю
			if (!checkResult.IsSuccess)
				ControlHelper.OpenTabsContainsControl(this);
		}

		private CheckResult ValidateData()
		{
			// Each ValueState access rebuilds and revalidates the value, so a failure runs the
			// validators twice: once for IsValid and once for the message.
			if (ValueState.IsValid)
			{
				return CheckResult.Success();
			}
			return CheckResult.Fail(ValueState.ErrorMessage);
		}

		private ValueState<IЭлементСправочника> ValueState
		{
			get
			{
				string code = null;
				string description = null;
				// Null or empty text stays null, while other text is trimmed, e.g. " 12 " becomes
				// "12" and "   " becomes "".
				if (!string.IsNullOrEmpty(CodeTextBox.Text))
				{
					code = CodeTextBox.Text.Trim();
				}
				if (!string.IsNullOrEmpty(DescriptionTextBox.Text))
				{
					description = DescriptionTextBox.Text.Trim();
				}
				return Validate(new ЭлементКлассификатора(code, description));
			}
		}

		private ValueState<IЭлементСправочника> Validate(
			IЭлементСправочника fromUI)
		{
			// With no validators registered, every value is valid, including an empty one.
			foreach (var validator in validators)
			{
				var validationResult = validator.Invoke(fromUI);
				if (!validationResult.IsSuccess)
				{
					return ValueState<IЭлементСправочника>.NotValid(validationResult.FailMessage, fromUI);
				}
			}
			return ValueState<IЭлементСправочника>.Valid(fromUI);
		}

		public void AddValidator(Func<IЭлементСправочника, CheckResult> validator)
		{
			validators.Add(validator);
		}

		private IЭлементСправочника ValueOrEmpty()
		{
			var value = ValueState.Value;
			// A null or empty code gives an element whose code and description are both null, so a
			// description without a code is never returned.
			if (string.IsNullOrEmpty(value.Код))
			{
				value = new ЭлементКлассификатора(null, null);
			}
			return value;
		}

		private void CodeTextBoxTextChanged(object sender, EventArgs e)
		{
			// This runs before the suppression check, so clearing the code always clears the
			// description.
			if (string.IsNullOrEmpty(((DevExpress.XtraEditors.TextEdit) sender).Text))
			{
				DescriptionTextBox.Text = string.Empty;
			}
			if (eventsGuard.EventsSupressed)
			{
				return;
			}
			OnValueChanged();
		}

		private void DescriptionTextBoxTextChanged(object sender, EventArgs e)
		{
			// The tooltip shows the full description, which may be wider than the box.
			defaultToolTipController.SetToolTip(DescriptionTextBox, DescriptionTextBox.Text);
		}

		private void OnValueChanged()
		{
			if (ValueChanged != null)
			{
				// Passes the validated state, so subscribers also see a failing value and its
				// message.
				ValueChanged(this, new ValueEventArgs<IЭлементСправочника>(ValueState));
			}
		}

		/// <summary>
		/// Unsubscribes from the presenter that raised the event, so each lookup delivers its
		/// choice once; the sender must be a КлассификаторPresenter or the cast throws.
		/// </summary>
		private void LookupFormЭлементChosen(object sender, ObjectEventArgs<System.Collections.Generic.List<IЭлементСправочника>> e)
		{
			((КлассификаторPresenter) sender).ЭлементChosen -= LookupFormЭлементChosen;
			SetValueFromClassifierElems(e.Value);
		}

		private void SetValueFromClassifierElems(List<IЭлементСправочника> list)
		{
			// An empty or null choice clears the value and raises only ValueSet, not ValueChanged.
			if (list == null || list.Count == 0)
			{
				Value = null;
				return;
			}
			// Only the first chosen element is used.
			Value = list[0];
			FireValueChanged();
		}

		private void lookupButton_Click_1(object sender, EventArgs e)
		{
			// Subscribers may put search text into Entity; if none do, it stays null.
			var args = new EntityEventArgs<string>(null);
			OnGetSearchText?.Invoke(this, args);
			StartLookup(args.Entity);
		}

		public void StartLookup(string text = null)
		{
			IКлассификаторСЛукапомИПереключениемPresenter lookupForm;

            if (CreateУникальныйКлассификаторPresenter != null)
            {
                // A new GUID id each time gives every lookup its own presenter.
                lookupForm = CreateУникальныйКлассификаторPresenter(new StringPresenterId(Guid.NewGuid().ToString()));
                
                lookupForm.ЭлементChosen += LookupFormЭлементChosen;

                // Closes the lookup and passes its arguments on, so the host can open a different
                // classifier.
                lookupForm.ViewOnOpenКлассификаторClicked += (s, a) =>
                    {
                        lookupForm.CloseView();
						ТребуетсяДругойСправочник?.Invoke(this, a);
					};

                var перечень = new List<IЭлементСправочника>();
                // The current value is preselected only when it passes the validators.
                if (ValueState.IsValid)
                {
                    перечень.Add(this.Value);
                }

				// The presenter applies the text only when every preselected element is empty.
				lookupForm.RunAsLookup(перечень, text);
            }
		}

		private void lookupButton_SizeChanged(object sender, EventArgs e)
		{
			if (inFixingSize)
			{
				return;
			}
			try
			{
				inFixingSize = true;
				// If the code box is 20 high and the button grows to 24, the button is set back to
				// 20.
				if (lookupButton.Height > MaxSizeForLayoutControl().Height)
				{
					lookupButton.Height = MaxSizeForLayoutControl().Height;
				}
			}
			finally
			{
				inFixingSize = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The 100-wide code box and the 24-wide button dock left and the description fills the
		/// rest. WinForms docks later-added controls first, so adding the Fill box first leaves it
		/// the remaining space.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(КлассификаторSelectSingleControl));
			lookupButton = new DevExpress.XtraEditors.SimpleButton();
			defaultToolTipController = new DevExpress.Utils.DefaultToolTipController();
			CodeTextBox = new DevExpress.XtraEditors.TextEdit();
			DescriptionTextBox = new DevExpress.XtraEditors.TextEdit();
			((ISupportInitialize) CodeTextBox.Properties).BeginInit();
			((ISupportInitialize) DescriptionTextBox.Properties).BeginInit();
			SuspendLayout();

			lookupButton.Dock = DockStyle.Left;
			lookupButton.ImageOptions.Image = (Image) resources.GetObject("lookupButton.ImageOptions.Image");
			lookupButton.Location = new Point(100, 0);
			lookupButton.Margin = new Padding(0);
			lookupButton.MaximumSize = new Size(0, 20);
			lookupButton.MinimumSize = new Size(24, 0);
			lookupButton.Name = "lookupButton";
			lookupButton.Size = new Size(24, 20);
			lookupButton.TabIndex = 1;
			lookupButton.TabStop = false;
			lookupButton.SizeChanged += lookupButton_SizeChanged;
			lookupButton.Click += lookupButton_Click_1;

			CodeTextBox.Dock = DockStyle.Left;
			CodeTextBox.Location = new Point(0, 0);
			CodeTextBox.Name = "CodeTextBox";
			CodeTextBox.Size = new Size(100, 20);
			CodeTextBox.TabIndex = 0;

			DescriptionTextBox.Dock = DockStyle.Fill;
			DescriptionTextBox.Location = new Point(124, 0);
			DescriptionTextBox.Name = "DescriptionTextBox";
			DescriptionTextBox.Properties.ReadOnly = true;
			DescriptionTextBox.Size = new Size(146, 20);
			DescriptionTextBox.TabIndex = 2;
			DescriptionTextBox.TabStop = false;

			defaultToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(DescriptionTextBox);
			Controls.Add(lookupButton);
			Controls.Add(CodeTextBox);
			MinimumSize = new Size(270, 21);
			Name = "КлассификаторSelectSingleControl";
			Size = new Size(270, 21);
			((ISupportInitialize) CodeTextBox.Properties).EndInit();
			((ISupportInitialize) DescriptionTextBox.Properties).EndInit();
			ResumeLayout(false);
		}
	}
}
