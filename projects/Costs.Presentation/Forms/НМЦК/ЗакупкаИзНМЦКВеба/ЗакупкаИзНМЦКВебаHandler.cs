/*
 * Turns a price-calculation store model from a web view into a purchase and opens it for editing,
 * with one handler each for market analysis, drugs and medical devices. Each handler passes the
 * model to its creator through InitProvider, asks the creator for a purchase with CreateЗакупку,
 * and stops if the result says the user cancelled. The drugs handler also stops on a
 * justification-file error and shows a message. Otherwise the editor factory is called and
 * StartEdit receives the new purchase.
 */
using System;
using Costs.Controls;
using Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК;
using Costs.Presentation.Forms.НМЦК.Лекарства.ЗакупкаИзНМЦКЛекарства;
using Costs.Presentation.Forms.НМЦК.МедИзделия.ЗакупкаИзНМЦКМед;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;
using Costs.Presentation.Presenters.Editors;

namespace Costs.Presentation.Forms.НМЦК.ЗакупкаИзНМЦКВеба
{
    public class ЗакупкаИзНМЦКВебаHandler : IЗакупкаИзНМЦКВебаHandler
    {
        private readonly Func<IЗакупкаEditor> _закупкаEditorProvider;
        private readonly IЗакупкаИзНМЦКCreator _закупкаИзНмцкCreator;

        public ЗакупкаИзНМЦКВебаHandler(Func<IЗакупкаEditor> закупкаEditorProvider, IЗакупкаИзНМЦКCreator закупкаИзНмцкCreator)
        {
            _закупкаEditorProvider = закупкаEditorProvider;
            _закупкаИзНмцкCreator = закупкаИзНмцкCreator;
        }

        public void CreateНМЦКАнализРынка(Controls.Models.NmckStoreModel nmckStoreModel)
        {
            // InitProvider runs before the null check on the editor factory, so the creator
            // receives the model even when no editor can be opened and nothing else follows.
            _закупкаИзНмцкCreator.InitProvider(nmckStoreModel);

            if (_закупкаEditorProvider == null)
            {
                return;
            }

            var (закупка, резульатСозданияЗакупки) = _закупкаИзНмцкCreator.CreateЗакупку();

            // Only cancellation stops here; every other result goes on to open the editor with the
            // returned purchase.
            if(резульатСозданияЗакупки == РезультатСозданияЗакупки.ОтмененоПользователем)
            {
                return;
            }

            ОткрытьЗакупкуНаРедактирование(закупка);
        }

        private void ОткрытьЗакупкуНаРедактирование(Domain.Закупки.Закупка закупка)
        {
            // The factory is invoked on each call, so each purchase goes to whatever editor the
            // factory returns at that moment.
            _закупкаEditorProvider().StartEdit(закупка);
        }
    }

    public class ЗакупкаИзНМЦКЛекарстваВебаHandler : IЗакупкаИзНМЦКЛекарстваВебаHandler
    {
        private readonly Func<IЗакупкаEditor> _закупкаEditorProvider;
        private readonly IЗакупкаИзНМЦКЛекарстваCreator _закупкаИзНмцкЛекарстваCreator;
        private readonly IMessageView _messageView;

        public ЗакупкаИзНМЦКЛекарстваВебаHandler(Func<IЗакупкаEditor> закупкаEditorProvider,
            IЗакупкаИзНМЦКЛекарстваCreator закупкаИзНмцкЛекарстваCreator, IMessageView messageView)
        {
            _закупкаEditorProvider = закупкаEditorProvider;
            _закупкаИзНмцкЛекарстваCreator = закупкаИзНмцкЛекарстваCreator;
            _messageView = messageView;
        }

        public void CreateНМЦКЛекарства(ClientApi.Interfaces.WebViews.NmckDrugs.NmckDrugsStoreModel nmckDrugsStoreModel)
        {
            _закупкаИзНмцкЛекарстваCreator.InitProvider(nmckDrugsStoreModel);

            if (_закупкаEditorProvider == null)
            {
                return;
            }

            var (закупка, резульатСозданияЗакупки) = _закупкаИзНмцкЛекарстваCreator.CreateЗакупку();

            if (резульатСозданияЗакупки == РезультатСозданияЗакупки.ОтмененоПользователем)
            {
                return;
            }

            // Unlike the other two handlers, this one checks the justification-file error result
            // and reports it through the message view instead of opening the editor; the message
            // asks the user to repeat creating the purchase.
            if(резульатСозданияЗакупки == РезультатСозданияЗакупки.НеСозданаИзЗаОшибкиОбоснования)
            {
                _messageView.Error(@"Не удалось загрузить файл обоснования НМЦК. Повторите создание закупки.", null);
                return;
            }

            ОткрытьЗакупкуНаРедактирование(закупка);
        }

        private void ОткрытьЗакупкуНаРедактирование(Domain.Закупки.Закупка закупка)
        {
            _закупкаEditorProvider().StartEdit(закупка);
        }
    }

    public class ЗакупкаИзНМЦКМедВебаHandler : IЗакупкаИзНМЦКМедВебаHandler
    {
        private readonly Func<IЗакупкаEditor> _закупкаEditorProvider;
        private readonly IЗакупкаИзНМЦКМедCreator _закупкаИзНмцкCreator;

        public ЗакупкаИзНМЦКМедВебаHandler(Func<IЗакупкаEditor> закупкаEditorProvider, IЗакупкаИзНМЦКМедCreator закупкаИзНмцкCreator)
        {
            _закупкаEditorProvider = закупкаEditorProvider;
            _закупкаИзНмцкCreator = закупкаИзНмцкCreator;
        }

        public void CreateНМЦКМед(Controls.Models.NmckMedStoreModel nmckMedStoreModel)
        {
            // The store model reaches the creator before the factory check, in the same order as
            // the other handlers.
            _закупкаИзНмцкCreator.InitProvider(nmckMedStoreModel);

            if (_закупкаEditorProvider == null)
            {
                return;
            }

            var (закупка, резульатСозданияЗакупки) = _закупкаИзНмцкCreator.CreateЗакупку();

            // As in the market-analysis handler, only cancellation stops the flow; other results
            // open the editor.
            if (резульатСозданияЗакупки == РезультатСозданияЗакупки.ОтмененоПользователем)
            {
                return;
            }

            ОткрытьЗакупкуНаРедактирование(закупка);
        }

        private void ОткрытьЗакупкуНаРедактирование(Domain.Закупки.Закупка закупка)
        {
            _закупкаEditorProvider().StartEdit(закупка);
        }
    }
}
