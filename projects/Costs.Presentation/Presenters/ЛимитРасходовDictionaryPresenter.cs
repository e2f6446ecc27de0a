/*
 * Shows spending limits in a modal-editor dictionary. Each `ЛимитРасходов` from the service is
 * wrapped in a DTO that adds full paths for the article and the expense type and exposes quarterly
 * sums. The list is refiltered by the view's year and customer on each load. Opening the
 * dictionary may first show the limit distribution settings dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Контракты;
using Costs.Domain.Лимиты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.Настройки;
using Costs.KeyValueLib;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard.Периоды;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters
{
    /// <summary>
    /// Дто для отображения ЛимитРасходов
    /// с детализацией по кварталам
    /// </summary>
    public class ЛимитРасходовDTO : IEntity
    {
        public ЛимитРасходов ЛимитРасходов { get; private set; }
        public List<string> СтатьяПолностью { get; set; }
        public List<string> ВидРасходаПолностью { get; set; }

        public ЛимитРасходовDTO(ЛимитРасходов лимитРасходовПоКварталам, List<string> видРасходаПолностью)
        {
            ЛимитРасходов = лимитРасходовПоКварталам;
            СтатьяПолностью = лимитРасходовПоКварталам.Статья.GetFullPath();
            ВидРасходаПолностью = видРасходаПолностью;
        }

        /// <summary>
        /// Builds a financial period from the limit's own year and the given part of the year, then
        /// asks the limit for its sum over it.
        /// </summary>
        public decimal СуммаЗаПериодГода(ЧастьГода частьГода)
        {
            return ЛимитРасходов.СуммаЗаПериод(new ФинансовыйПериод(ЛимитРасходов.Год, частьГода));
        }

        /// <summary>
        /// The DTO has the identity of the wrapped limit. Assignments are ignored, so the list
        /// cannot change it.
        /// </summary>
        public int Id
        {
            get { return ЛимитРасходов.Id; }
            set { /* Do nothing */ }
        }
    }

    public class ЛимитРасходовDictionaryPresenter : ModalItemEditorDictionaryPresenter<ЛимитРасходов>
    {
        private readonly IЛимитРасходовDictionaryView view;
        private readonly IЛимитРасходовService лимитРасходовService;
        private readonly IModuleSettings moduleSettings;
        private readonly IKeyValueStorage keyValueStorage;
        private readonly ВидРасходаService _видРасходаService;


        public ЛимитРасходовDictionaryPresenter(PresenterId id, IЛимитРасходовDictionaryView view,
            IЛимитРасходовService лимитРасходовService, Func<IModalEditor<ЛимитРасходов>> editorProvider,
            IModuleSettings moduleSettings, IKeyValueStorage keyValueStorage, ВидРасходаService видРасходаService)
            : base(id, view, лимитРасходовService, editorProvider)
        {
            this.view = view;
            this.лимитРасходовService = лимитРасходовService;
            this.moduleSettings = moduleSettings;
            this.keyValueStorage = keyValueStorage;
            _видРасходаService = видРасходаService ?? throw new ArgumentNullException(nameof(видРасходаService));
        }

        /// <summary>
        /// The settings dialog is considered only after the base class allows opening. If the base
        /// refuses, nothing is shown.
        /// </summary>
        protected override bool OnOpening()
        {
            if (!base.OnOpening())
            {
                return false;
            }
            
            RunFirstTimeНастройки();

            return true;
        }

        protected override IList<IEntity> GetAllEntities()
        {
            var фильтр = this.view.ГодЗаказчикFilter;
            // An unchosen year becomes null and goes to the service as such. The customer filter's
            // value is passed as it stands.
            int? год = фильтр.Год.IsValueChosen ? фильтр.Год.Value : (int?)null;
            // Each limit costs one hierarchy lookup for its expense type. The list is materialised
            // once before casting, so these lookups run only once.
            var res = this.лимитРасходовService.GetAll(фильтр.Заказчик.Value, год)
                .Select(x => new ЛимитРасходовDTO(x, _видРасходаService.GetИерархия(x.КБК.ВидРасхода)))
                .ToList()
                .Cast<IEntity>()
                .ToList();

            return res;
        }

        private void RunFirstTimeНастройки()
        {
            // The settings presenter decides through `ShowIfFirst` whether the dialog actually
            // appears.
            var nastroykiPresenter = new НастройкаРаспределенияЛимитовPresenter(new View.НастройкаРаспределенияЛимитовView(), keyValueStorage, moduleSettings, true);
            nastroykiPresenter.ShowIfFirst();
        }
    }
}
