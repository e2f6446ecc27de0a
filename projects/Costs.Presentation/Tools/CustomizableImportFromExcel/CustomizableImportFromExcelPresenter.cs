/*
 * Abstract presenter for a configurable Excel import dialog: subclasses supply the target property
 * list and a column-mapping check, and the base class wires up the view's events. Choosing a file
 * reads the sheet through ExcelCrudeImporter under a progress form. The data then goes to the
 * BeforeLoadData hook and into view.Setup, which enables the ЗагрузитьClick button, and then to
 * the OnFileLoaded hook. Pressing that button runs the mapping check and closes the dialog with OK
 * only when it finds nothing. Run shows the dialog and returns the view's valid rows, or null if
 * the dialog was not accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Statistic;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.CustomizableImportFromExcel;
using Mirivex.UICommon;

namespace Costs.Tools.CustomizableImportFromExcel
{
    public abstract class CustomizableImportFromExcelPresenter<T> : ICustomizableImportFromExcelPresenter<T>
        where T : new()
    {
        /// <summary>
        /// Shared by every handler below and by subclasses, which can query and drive it directly.
        /// </summary>
        protected readonly ICustomizableImportFromExcelView view;
        protected readonly IMessageView messageView;

        protected abstract PropertyInfoList GetPropertyInfoList();
        protected abstract ValidationResult ValidateСопоставлениеСтолбцов();

        protected CustomizableImportFromExcelPresenter(ICustomizableImportFromExcelView view, IMessageView messageView)
        {
            this.view = view;
            this.messageView = messageView;
            view.FileChosen += ViewOnFileChosen;
            view.ЗагрузитьClick += ViewOnЗагрузитьClick;
            // Stays disabled until a file has been read and passed to view.Setup, which enables
            // it.
            view.SetЗагрузитьButtonEnabled(false);
            view.OnValidate += (sender, args) =>
            {
                // Full-row validation is off unless a subclass overrides UseFullRowValidation, so
                // by default no entity is built per record.
                if (!UseFullRowValidation)
                    return;
                // Builds a T from the record with the current column bindings; the new()
                // constraint on T lets this create instances.
                var entity = args.BindingSettings.Create<T>(args.Record);
                OnValidate(entity, args.ValidationResult);
            };
            SubscribeStatistics();
        }

        protected bool IsPropertyBinded<TProp>(System.Linq.Expressions.Expression<Func<T, TProp>> member)
        {
            return view.IsPropertyBinded(member);
        }

        private void SubscribeStatistics()
        {
            // Uses the concrete subclass name, so each import type gets its own statistics
            // category.
            var statisticsCategory = GetType().Name ?? "";
            view.FileChosen += (sender, args) => Statistics.Event(statisticsCategory, "_view.FileChosen");
            view.FocusedRecordChanged += (sender, args) => Statistics.Event(statisticsCategory, "_view.FocusedRecordChanged");
            view.ЗагрузитьClick += (sender, args) => Statistics.Event(statisticsCategory, "_view.ЗагрузитьClick");
            view.BindingChanged += (sender, args) => Statistics.Event(statisticsCategory, "_view.BindingChanged", args.ToString());
        }

        protected virtual IBindingSettingsGuessRules GetBindingSettingsGuessRules()
        {
            return null;
        }

        protected virtual FixedColumns GetFixedColumns()
        {
            return null;
        }

        protected virtual bool UseFullRowValidation
        {
            get { return false; }
        }

        protected virtual void OnValidate(T entity, ValidationResult validationResult)
        { }

        [CanBeNull]
        public virtual IList<T> Run()
        {
            // Any result other than OK, such as cancel, yields null, hence CanBeNull.
            if (view.ShowDialog() != DialogResult.OK)
                return null;

            return view.GetValidData<T>();
        }

        protected virtual void ViewOnЗагрузитьClick(object sender, EventArgs eventArgs)
        {
            var validation = ValidateСопоставлениеСтолбцов();
            // Warnings block the import just as errors do; the dialog stays open until the mapping
            // is free of both.
            if (validation.HasErrorsOrWarnings())
            {
                // Shows the error messages first, then the warnings, and returns without closing.
                MessageBox.Show(string.Join("\r\n", validation.Errors.Select(x => x.Message)) + string.Join("\r\n",validation.Warnings.Select(x=>x.Message)));
                return;
            }
            view.Close(DialogResult.OK);
        }

        private void ViewOnFileChosen(object sender, ObjectEventArgs<string> args)
        {
            view.SetFileName(args.Value);
            // The importer is disposed once ProgressForm.Wait returns or throws.
            using (var importer = new ExcelCrudeImporter())
            {
                try
                {
                    ProgressForm.Wait(
                        () =>
                        {
                            var rangeData = importer.GetData(args.Value);
                            // Runs before Setup, so a subclass can inspect or adjust the range
                            // data before the view binds it.
                            BeforeLoadData(rangeData);

                            view.Setup(rangeData, GetPropertyInfoList(), GetBindingSettingsGuessRules(), GetFixedColumns());
                            // Reached only after GetData and Setup succeed, so a failed read
                            // leaves the button in its earlier state.
                            view.SetЗагрузитьButtonEnabled(true);
                            OnFileLoaded(args.Value, rangeData);
                        }, null);
                }
                catch (FormatException exception)
                {
                    // A FormatException that reaches here is recorded in statistics and then shown
                    // to the user; other exception types are not caught here.
                    StatisticsExceptionCollector.OnExceptionOccured(new ExceptionInfo(exception), "Импорт из Excel");
                    messageView.Error(exception.Message, "Ошибка при загрузке файла");
                }
            }
        }

        protected virtual void OnFileLoaded(string fileName, RangeData rangeData)
        { }

        protected virtual void BeforeLoadData(RangeData rangeData)
        { }
    }
}
