/*
 * A classifier tree node with a code, an editable description, and child nodes of the same
 * interface.
 */
using System.Collections.Generic;

namespace Costs.Domain.ReadonlyСправочники
{
    public interface IКлассификаторHierarchy
    {
        string Код { get; }
        string Описание { get; set; }
        List<IКлассификаторHierarchy> Childs { get; }
    }
}
