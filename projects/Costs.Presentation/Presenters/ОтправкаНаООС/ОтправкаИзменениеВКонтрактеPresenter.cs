/*
 * Runs the dialog in which the user confirms a contract send to the EIS and, for a change or
 * correction send, fills in the grounds of the change. The caller sets FilesRequired and SendType,
 * can prefill the grounds with AssignLastДопСоглашение, then calls ShowView, which returns the
 * selected files and, in sending-changes mode, the change info built by the UI mapper. The
 * constructor subscribes to the view, so OK runs Validate before the dialog closes. Showing the
 * dialog or changing the reason refreshes the document name, which is looked up from the reason's
 * code in embedded reference data.
 */
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки;
using Costs.Presentation.UIMappings;
using Mirivex.Clr;
using Mirivex.Presentation.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.СправочникиНСИ;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;

namespace Costs.Presentation.Presenters.ОтправкаНаООС
{
    public class ОтправкаИзменениеВКонтрактеPresenter
    {
        private IОтправкаИзменениеВКонтрактеView view;
        private Func<ПрикрепленныйФайлEditView> fileEditViewFunc;
        /// <summary>
        /// Holds the change info for the whole dialog: AssignLastДопСоглашение fills it, Validate
        /// checks it and GetИзменениеПриОтправке builds the result from it.
        /// </summary>
        private ОснованиеИзмененияКонтрактаUIMapper измененияUIMapper;
        private readonly IMessageView messageView;

        public ОтправкаИзменениеВКонтрактеPresenter (IОтправкаИзменениеВКонтрактеView view,
                                                     Func<ПрикрепленныйФайлEditView> fileEditViewFunc,
                                                     ОснованиеИзмененияКонтрактаUIMapper измененияUIMapper,
                                                     IMessageView messageView)
        {
            this.view = view;
            // The dialog is closed from here only after Validate passes, so a failed check leaves
            // the dialog open with the user's input.
            this.view.OkClicked += OkClicked;
            this.fileEditViewFunc = fileEditViewFunc;
            this.измененияUIMapper = измененияUIMapper;
            this.messageView = messageView;
            this.view.ViewShown += OnViewShown;
            // Each new reason re-derives the document name, keeping it in step with the selected
            // reason.
            this.view.ПричинаИзменения.ValueChanged += OnПричинаИзмененияValueChanged;
        }

        private void OkClicked()
        {
            if (!Validate())
                return;

            view.CloseDialogView();
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure after showing a single
        /// message: missing files, then empty files, then the change data. The file checks run only
        /// when FilesRequired is set.
        /// </summary>
        protected virtual bool Validate()
        {
            if (FilesRequired)
            {
                if (view.GetSelectedFiles().Count == 0)
                {
                    messageView.Warning("Для отправки в ЕИС необходимо выбрать файлы", "Отправка в ЕИС");
                    return false;
                }

                // Lists every zero-size selected file in one warning. For example, with a.pdf of
                // size 0 and b.doc of size 10, the message names only a.pdf; a file with a null
                // name adds an empty entry.
                var files = view.GetSelectedFiles().Where(x => x.Size == 0);
                if (files.Any())
                {
                    string forbidden = string.Join(", ", files.Select(f => f.Name ?? ""));
                    messageView.Warning("Пустой файл. Прикрепите другой документ: " + forbidden + ".", "Отправка в ЕИС");
                    return false;
                }
            }

            // The change data is validated only in sending-changes mode, which the getter below
            // reports for the changes and correction SendTypes, not for a plain contract send.
            if (SendingChangesMode && !измененияUIMapper.IsDataSourceValid)
            {
                измененияUIMapper.ShowUserValidationResult();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills the document name for the reason that the dialog opens with, since no ValueChanged
        /// fires for that initial value.
        /// </summary>
        private void OnViewShown(object sender, EventArgs e)
        {
            ОтобразитьНаименованиеДокументаОбИзмененииКонтракта();
        }

        private void OnПричинаИзмененияValueChanged(object sender, Mirivex.UICommon.ValueEventArgs<ПричинаИзмененияУсловийКонтракта> e)
        {
            ОтобразитьНаименованиеДокументаОбИзмененииКонтракта();
        }

        private void ОтобразитьНаименованиеДокументаОбИзмененииКонтракта()
        {
            var причина = view.ПричинаИзменения.Value;
            view.НаименованиеДокументаОбИзмененииКонтракта.Value = ПричинаToДокумент(причина);
        }
        
        /// <summary>
        /// Maps a reason to a code, finds the grounds entry for that code and returns the
        /// description of its first document. It returns an empty string when the reason has no
        /// code, no entry matches, or the entry has no documents. AssignLastДопСоглашение compares
        /// this result with a literal document name.
        /// </summary>
        private string ПричинаToДокумент(ПричинаИзмененияУсловийКонтракта причинаИзмененияУсловийКонтракта)
        {
            var статья = "";
            if (КодПричиныИзмененияКонтрактаMapper.Contains(причинаИзмененияУсловийКонтракта))
            {
                String кодПричины = КодПричиныИзмененияКонтрактаMapper.Get(причинаИзмененияУсловийКонтракта);
                IОснованиеИзмененияКонтракта найденныйДокумент = FindОснованиеИзмененияКонтракта(кодПричины);
                
                if (найденныйДокумент != null && найденныйДокумент.Документы.Any())
                {
                    статья = найденныйДокумент.Документы.First().Описание;
                }
            }

            return статья;
        }

        /// <summary>
        /// Reads the embedded reference data on each call. Among entries with the same code,
        /// current ones (key 0) sort before outdated ones (key 1), and OrderBy is stable, so the
        /// first current entry in source order wins. It returns null when no entry has the code.
        /// </summary>
        private IОснованиеИзмененияКонтракта FindОснованиеИзмененияКонтракта(string кодОснования)
        {
            return new EmbeddedDataReader().ReadОснованиеИзмененияКонтракта()
                                           .Where(x => x.Код == кодОснования)
                                           .OrderBy(x => x.Актуален ? 0 : 1)
                                           .FirstOrDefault();
        }
        /// <summary>
        /// False skips both file checks in Validate; the controller always sets it to false.
        /// </summary>
        public bool FilesRequired { get; set; }

        public КонтрактSendTypeEnum SendType { get; set; }

        /// <summary>
        /// A SendType that is never set keeps the enum default ОтправкаКонтракта, which reads as
        /// false here. The exception is reached only for a value outside the three named members.
        /// </summary>
        public bool SendingChangesMode
        {
            get
            {
                if (SendType == КонтрактSendTypeEnum.ОтправкаИзмененийКонтракта ||
                    SendType == КонтрактSendTypeEnum.ОтправкаИсправленияСведенийКонтракта)
                    return true;
                if (SendType == КонтрактSendTypeEnum.ОтправкаКонтракта)

                    return false;

                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Files and Info are read after the dialog closes. Info is null for a plain contract send.
        /// A false result from the view yields Cancel with Files and Info left null.
        /// </summary>
        public SelectionResult ShowView(ICollection<ПрикрепленныйФайлВЗакупке> allFiles)
        {
            if (view.ShowDialogView(allFiles, SendType))
            {
                return new SelectionResult
                {
                    Cancel = false,
                    Files = view.GetSelectedFiles(),
                    Info = GetИзменениеПриОтправке(),
                };
            }
            return new SelectionResult
                   {
                       Cancel = true
                   };
        }

        private ИнформацияОбИзмененииКонтракта GetИзменениеПриОтправке()
        {
            if (SendingChangesMode)
                return измененияUIMapper.CreateObjectFromDataSource<ИнформацияОбИзмененииКонтракта>();

            return null;
        }

        /// <summary>
        /// Prefills the mapper from the supplementary agreement with the latest conclusion date.
        /// With no purchase, contract or agreements, it returns and the mapper keeps its current
        /// data. The details string is built only when the reason's document description equals the
        /// literal below. The {1:d} format uses the current culture's short date pattern, for
        /// example "Дополнительное соглашение № 5 от &lt;date&gt; к контракту № 12 от
        /// &lt;date&gt;".
        /// </summary>
        public void AssignLastДопСоглашение(Закупка закупка)
        {
            var допСоглашения = закупка?.Контракт?.ДопСоглашения;
            if (допСоглашения == null || допСоглашения.Count == 0)
            {
                return;
            }

            var lastДопСоглашение = допСоглашения.MaxBy(x => x.ДатаЗаключения);

            var изменениеУсловий = new ИзменениеУсловийКонтракта
                                   {
                                       ДатаДокумента = lastДопСоглашение.ДатаЗаключения,
                                   };
            if (lastДопСоглашение.ПричинаИзмененияКонтракта.HasValue)
            {
                изменениеУсловий.ПричинаИзмененияУсловий = lastДопСоглашение.ПричинаИзмененияКонтракта.Value;

                if ("Дополнительное соглашение к контракту" == ПричинаToДокумент(lastДопСоглашение.ПричинаИзмененияКонтракта.Value))
                {
                    изменениеУсловий.РеквизитыДокументаОбИзмененииКонтракта =
                        string.Format("Дополнительное соглашение № {0} от {1:d}", lastДопСоглашение.Номер, lastДопСоглашение.ДатаЗаключения) +
                        string.Format(" к контракту № {0} от {1:d}", закупка.Контракт.НомерДоговора, закупка.Контракт.ДатаЗаключения);
                }
            }

            // The version is always set to 1 here. ИсправлениеСведений is not set, so only the
            // change-of-terms group gets prefilled values.
            var отправляемоеИзменение = new ИнформацияОбИзмененииКонтракта
                                        {
                                            ИзменениеУсловий = изменениеУсловий,
                                            ВерсияИзмененияКонтракта = 1,
                                        };
            измененияUIMapper.FillDataSource(отправляемоеИзменение);
        }

        /// <summary>
        /// Cancel true means the user closed the dialog without confirming; only then are Files and
        /// Info unset.
        /// </summary>
        public class SelectionResult
        {
            public bool Cancel { get; set; }
            public ICollection<ПрикрепленныйФайлВЗакупке> Files { get; set; }
            public ИнформацияОбИзмененииКонтракта Info { get; set; }
        }
    }
}
