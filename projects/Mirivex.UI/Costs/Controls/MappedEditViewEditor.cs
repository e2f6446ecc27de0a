/*
 * Runs a modal edit dialog for a model of type T through an IUIMapper. Edit fills the mapper from
 * the serializer's copy of the template, shows the view, and returns that model only when the
 * dialog closes with OK. A view implementing IViewWithValidations gets an in-form error pane
 * driven by the validating manager, with a two-step OK for warnings and debounced revalidation
 * while the pane is open. Any other view reports through GlobalFormObjects.ShowErrors and asks
 * whether to continue on warnings. On each path the mapper fills and checks the model first,
 * followed by the validate delegate and the commit handler.
 */
using System;
using Costs.Controls.Editors;
using Costs.Controls.Utilities;
using Costs.Domain.СообщенияВалидации;
using Costs.NetUtils;
using Mirivex.Clr.Standard;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Controls
{
	public class MappedEditViewEditor<T> where T : class
	{
		private readonly IEditorViewOk _view;
		private readonly IValidatingViewManager _validatingMan;
		private readonly IUIMapper _mapper;
		private readonly Func<T, ValidationResult> _validate;
		private readonly CommitHandler<T> _commit;
		private readonly Func<T, bool> _beforeFormShown;
		private T _model;
		private WinformsDebouncer _debouncer;


		/// <summary>
		/// validate, commit and beforeFormShown are optional, and a null one skips its step.
		/// </summary>
		public MappedEditViewEditor(IEditorViewOk view, IUIMapper mapper, Func<T, ValidationResult> validate = null, CommitHandler<T> commit = null, Func<T, bool> beforeFormShown = null)
		{
			_view = view;
			_mapper = mapper;
			_validate = validate;
			_commit = commit;
			_beforeFormShown = beforeFormShown;
			_debouncer = new WinformsDebouncer(GlobalFormObjects.SyncContext);
			if (view is IViewWithValidations validatingView) {
				_validatingMan = validatingView.ValidatingViewMan;
				// Field edits trigger revalidation only while the error pane is shown, and the
				// debouncer merges bursts of edits into one Revalidate call after 100 ms.
				_mapper.DataSourceValueChanged += (a, b) => {
					if (!_validatingMan.IsErrorPanelShown)
						return;
					_debouncer.SendEvent(EventArgs.Empty);
				};
				_debouncer.Subscribe(_=>Revalidate(), TimeSpan.FromMilliseconds(100));
				_validatingMan.OkClicked += (a, b) => ValidatingView_OkClicked();
				_validatingMan.RevalidateClicked += (a, b) => ValidatingView_RevalidateClicked();
				_validatingMan.CloseValidationsClicked += (a, b) => ValidatingView_CloseWarningsClicked();
			}
			else
				view.OkClicked += (a, b) => EditorView_OkClicked();

			// Without a validating manager, ValidationResult.Ok is passed to
			// GlobalFormObjects.ShowErrors before the dialog closes.
			view.CancelClicked += (_, _) => {
				if (_validatingMan == null)
					GlobalFormObjects.ShowErrors(Mirivex.Clr.Standard.ValidationResult.Ok);
				view.CloseDialog(System.Windows.Forms.DialogResult.Cancel);
			};
		}

		/// <summary>
		/// A first OK with only warnings shows them and sets OkSign to Warning. A second OK while
		/// OkSign is still Warning commits and closes. Errors from validation or from the commit
		/// keep the dialog open with OK disabled.
		/// </summary>
		private void ValidatingView_OkClicked()
		{
			_mapper.FillObject(_model);
			if (!_mapper.IsDataSourceValid) {
				_mapper.ShowUserValidationResult();
				return;
			}
			//ошибки в модели.
			var vr = GetValidationResult(_model);
			// With no errors or warnings, the commit handler runs with (true, false), and the
			// dialog closes unless that call returns errors.
			if (!vr.HasErrorsOrWarnings()) {
				var vrCommit = _commit?.Invoke(_model, true, false);
				if (vrCommit?.HasErrors() == true) {
					ByErrors(vrCommit);
					return;
				}
				_view.CloseDialog(System.Windows.Forms.DialogResult.OK);
				return;
			}
			if (vr.HasErrors()) {
				ByErrors(vr);
				return;
			}

			//есть только предупреждения.
			if (_validatingMan.OkSign == OkSignEnum.Warning)
			{
				var vr2 = _commit?.Invoke(_model, true, false);
				if (vr2?.HasErrors() == true)
					ByErrors(vr2);
				else
					_view.CloseDialog(System.Windows.Forms.DialogResult.OK);
			}
			else
				ByWarning(vr);
		}

		/// <summary>
		/// Closing the pane clears the errors and re-enables OK with the OK sign.
		/// </summary>
		private void ValidatingView_CloseWarningsClicked()
		{
			ByNoErrors();
			_validatingMan.HideErrorsPane();
		}

		private void ValidatingView_RevalidateClicked()
		{
			Revalidate();
		}

		/// <summary>
		/// Runs the same checks as OK but never commits or closes; it only updates the pane and the
		/// OK sign.
		/// </summary>
		private void Revalidate()
		{
			_mapper.FillObject(_model);
			if (!_mapper.IsDataSourceValid) {
				_mapper.ShowUserValidationResult();
				return;
			}
			//ошибки в модели.
			var vr = GetValidationResult(_model);
			if (!vr.HasErrorsOrWarnings())
				ByNoErrors();
			else if (vr.HasErrors())
				ByErrors(vr);
			else
				ByWarning(vr);
		}

		private void ByWarning(ValidationResult vr)
		{
			_validatingMan.SetErrors(new ErrorsEventArgs() { ValidationResults = new CostsValidationResults(vr) });
			_validatingMan.ShowErrorsPane();
			_validatingMan.OkSign = OkSignEnum.Warning;
			_validatingMan.OkEnabled = true;
		}

		/// <summary>
		/// Errors disable OK until Revalidate, triggered by the button or by debounced edits, finds
		/// none.
		/// </summary>
		private void ByErrors(ValidationResult vr)
		{
			_validatingMan.ShowErrorsPane();
			_validatingMan.SetErrors(new ErrorsEventArgs() { ValidationResults = new CostsValidationResults(vr) });
			_validatingMan.OkSign = OkSignEnum.Error;
			_validatingMan.OkEnabled = false;
		}

		private void ByNoErrors()
		{
			_validatingMan.ClearErrors();
			_validatingMan.OkSign = OkSignEnum.OK;
			_validatingMan.OkEnabled = true;
		}

		/// <summary>
		/// Errors from validate are returned alone and the commit handler is not called. Otherwise
		/// warnings from validate are merged with the commit handler's result for (model, false,
		/// true).
		/// </summary>
		private ValidationResult GetValidationResult(T model)
		{
			var vr = new ValidationResult();
			if (_validate != null)
			{
				var vrValidate = _validate(model);
				if (vrValidate?.HasErrors() == true)
					return vrValidate;
				else if (vrValidate != null)
					vr.AddFromAnotherValidationResult(vrValidate);
			}
			if (_commit != null)
				vr.AddFromAnotherValidationResult(_commit(model, false, true));
			return vr;
		}

		/// <summary>
		/// Used by views without IViewWithValidations. The commit handler is called with (false,
		/// false) to collect results. On warnings the user is asked, and only after a yes is it
		/// called again with (true, false).
		/// </summary>
		private void EditorView_OkClicked()
		{
			_mapper.FillObject(_model);
			if (!_mapper.IsDataSourceValid)
			{
				//В диалоге видно все ошибки
				_mapper.ShowUserValidationResult();
				return;
			}
			var vr = new ValidationResult();
			if (_validate != null)
			{
				var vrValidate = _validate(_model);
				if (vrValidate?.HasErrors() == true) {
					GlobalFormObjects.ShowErrors(vrValidate);
					return;
				}
				else if (vrValidate != null)
					vr.AddFromAnotherValidationResult(vrValidate);
			}
			if (_commit != null)
				vr.AddFromAnotherValidationResult(_commit(_model, false, false));
			if (vr != null)
			{
				if (vr.HasErrors()) {
					GlobalFormObjects.ShowErrors(vr);
					_view.InformAboutErrors();
					return;
				}
				else if (vr.HasWarnings())
				{
					GlobalFormObjects.ShowErrors(vr);
					if (!_view.IsContinueBecauseWarnings("Предупреждения"))
						return;
					else {
						var vrCommit = _commit?.Invoke(_model, true, false);
						if (vrCommit?.HasErrors() == true) {
							GlobalFormObjects.ShowErrors(vrCommit);
							_view.InformAboutErrors();
							return;
						}
					}
				}
			}
			// Passes ValidationResult.Ok to ShowErrors before closing with OK.
			GlobalFormObjects.ShowErrors(ValidationResult.Ok); 
			_view.CloseDialog(System.Windows.Forms.DialogResult.OK);
		}

		public EditorMode Mode { get; private set; }

		public T Edit(T template, EditorMode editorMode)
		{
			Mode = editorMode;
			// The result is the object returned by SerializeAndDeserialize, not template. default
			// is returned when beforeFormShown answers false or the dialog ends with anything
			// other than OK.
			_model = CostsJsonSerializer.SerializeAndDeserialize(template);

			_mapper.FillDataSource(_model);
			if (_beforeFormShown?.Invoke(_model)==false)
				return default;

			var dialogResult = _view.ShowModal(false);
			if (dialogResult != System.Windows.Forms.DialogResult.OK)
				return default;
			return _model;
		}

		/// <summary>
		/// Pulls the current control values into the model without any validation.
		/// </summary>
		public T GetModel()
		{
			_mapper.FillObject(_model);
			return _model;
		}
	}
}
