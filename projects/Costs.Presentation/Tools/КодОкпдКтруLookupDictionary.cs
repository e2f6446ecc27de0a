/*
 * Lets a caller pick an ОКПД2 or КТРУ code. RunChoose opens a classifier lookup form chosen from
 * the starting code and returns the code held in the result field. A code containing '-' opens the
 * КТРУ form with that code as search text; any other code opens the ОКПД2 form and preselects the
 * matching element when the ОКПД2 service holds it. A chosen event stores the first chosen
 * element's code in result. A form's request for another classifier closes that form and opens the
 * requested one. RunChoose reads result right after starting the lookup, so it returns a new code
 * only if a chosen event has fired by then.
 */
using Costs.Decree.Dictionary.Interfaces;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Tools
{
    public class КодОкпдКтруLookupDictionary : ILookupDictionary<string>, IDisposable
    {  
        private readonly Func<PresenterId, КлассификаторPresenter> окпдPresenterProvider;
        private readonly Func<PresenterId, КлассификаторPresenter> ктруPresenterProvider;
        private readonly IОкпд2Service _окпд2Service;

        /// <summary>
        /// Starts null and is not reset between RunChoose calls, so without a new choice the
        /// earlier value is returned.
        /// </summary>
        private string result = null;

        public КодОкпдКтруLookupDictionary(Func<PresenterId, КлассификаторPresenter> окпдPresenterProvider,
            Func<PresenterId, КлассификаторPresenter> ктруPresenterProvider,
            IОкпд2Service окпд2Service)
        {
            this.окпдPresenterProvider = окпдPresenterProvider;
            this.ктруPresenterProvider = ктруPresenterProvider;
            this._окпд2Service = окпд2Service;
        }

        private void InnerLookupDict_EntityChoosed(object sender, ObjectEventArgs<IЭлементСправочника> e)
        {
            result = e.Value.Код;
        }

        private void ВыбратьКлассификаторИОткрытьФорму(string code)
        {
            var selectedList = new List<IЭлементСправочника>();
            
            // Any code with a hyphen goes straight to the КТРУ search with nothing preselected,
            // and the ОКПД2 branch below is skipped.
            if (code != null && code.Contains('-')) 
            {
                StartLookup(ктруPresenterProvider, selectedList, code);
                return;
            }
            
            if (!string.IsNullOrEmpty(code))
            {
                // Only codes the service holds are preselected; an unknown, null or empty code
                // still opens the ОКПД2 form, with nothing selected.
                if (_окпд2Service.All.Contains(code))
                {
                    selectedList.Add(_окпд2Service.All.GetЭлемент(code));
                }
            }
            StartLookup(окпдPresenterProvider, selectedList, code);
        }

        private void StartLookup(Func<PresenterId, КлассификаторPresenter> presenterProvider, 
            List<IЭлементСправочника> selectedList, 
            string searchText)
        {
            // A null provider opens nothing and leaves result unchanged.
            if (presenterProvider != null)
            {
                // A fresh GUID gives each opened form its own presenter id.
                var lookupForm = presenterProvider.Invoke(new StringPresenterId(Guid.NewGuid().ToString()));
                lookupForm.ЭлементChosen += LookupForm_ЭлементChosen;
                // The current form is closed first, then the requested classifier is opened
                // through the same StartLookup path.
                lookupForm.ViewOnOpenКлассификаторClicked += (s, a) =>
                {
                    lookupForm.CloseView();
                    ТребуетсяДругойСправочник(a);
                };
                
                lookupForm.RunAsLookup(selectedList, searchText);
            }
        }

        private void LookupForm_ЭлементChosen(object sender, ObjectEventArgs<List<IЭлементСправочника>> e)
        {
            // An empty or null selection stores an empty string, which differs from the initial
            // null.
            result = e?.Value?.FirstOrDefault()?.Код ?? "";
        }

        /// <summary>
        /// ПоискКтру searches КТРУ by the passed code with nothing selected; Окпд2 preselects the
        /// element from the Actual set with empty search text. Any other classifier type opens
        /// nothing.
        /// </summary>
        private void ТребуетсяДругойСправочник(OpenКлассификаторEventArgs args)
        {
            switch (args.КлассификаторType)
            {
                case КлассификаторTypeEnum.ПоискКтру:
                    StartLookup(ктруPresenterProvider, new List<IЭлементСправочника>(), args.Code);
                    break;
                case КлассификаторTypeEnum.Окпд2:
                    StartLookup(окпдPresenterProvider, 
                        new List<IЭлементСправочника> { _окпд2Service.Actual.GetЭлемент(args.Code) }, 
                        "");
                    break;
            }
        }

        /// <summary>
        /// Returns the code set by a chosen event during the lookup, or the earlier value of result
        /// if none fired.
        /// </summary>
        public string RunChoose(string defaultChoosedEntity)
        {
            ВыбратьКлассификаторИОткрытьФорму(defaultChoosedEntity);
            
            return result;
        }

        public void Dispose()
        {
        }
    }
}
