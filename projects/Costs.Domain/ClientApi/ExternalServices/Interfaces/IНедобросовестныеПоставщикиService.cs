/*
 * Declares a search for НедобросовестныйПоставщик records by name and inn, returning a list.
 */
using System.Collections.Generic;
using Costs.Domain;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    public interface IНедобросовестныеПоставщикиService
    {
        IList<НедобросовестныйПоставщик> Search(string name, string inn);
    }
}
