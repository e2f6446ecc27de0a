/*
 * Turns the unit-of-measure list from OkeiService into flat rows for the tree lookup. The provider
 * builds a tree from the list, flattens it, and maps each node to a row whose Id and ParentId are
 * Guids written in "N" format, so the lookup can rebuild the hierarchy. Only nodes of type
 * ЕдиницаИзмеренияTreeElement carry an OKEI code and an abbreviation. Other nodes get null for
 * both.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation;
using Mirivex.Clr;

namespace Costs.Presentation.Controls.ИдизмLookupRepos
{
    public class ЕдиницаИзмеренияVm
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id
        {
            get;
            set; 
        }

        /// <summary>
        /// ParentId
        /// </summary>
        public string ParentId
        {
            get;
            set;
        }

        /// <summary>
        /// Наименование ед. измерени
        /// </summary>
        public string Наименование
        {
            get; set;
        }

        /// <summary>
        /// Код ОКЕИ
        /// </summary>
        public string Okei
        {
            get; set; 
        }

        /// <summary>
        /// Сокращение
        /// </summary>
        public string Сокращение
        {
            get;
            set; 
        }

        public override string ToString()
        {
            // For Okei "A", name "B" and abbreviation "C" this gives "A - B - C". Null parts
            // become empty text.
            return $"{Okei} - {Наименование} - {Сокращение}";
        }
    }

    public class ЕдиницаИзмеренияVmProvider
    {
        private readonly OkeiService _okeiService;

        public ЕдиницаИзмеренияVmProvider(OkeiService okeiService)
        {
            _okeiService = okeiService;
        }

        /// <summary>
        /// The result is a deferred query that runs again on each enumeration, so callers needing a
        /// List must materialize it.
        /// </summary>
        public IEnumerable<ЕдиницаИзмеренияVm> GetЕдизмElements()
        {
            return _okeiService.GetList().With(x => new DictionaryTreeBuilder<ЕдиницаИзмеренияTreeElementBase>().GetTreeNodes(x))
                .With(TreeNode<ЕдиницаИзмеренияTreeElementBase>.Flatten)
                .Select(x => new ЕдиницаИзмеренияVm()
                {
                    Id = x.ID.ToString("N"),
                    ParentId = x.ParentID.ToString("N"),
                    Наименование = x.Value.Наименование,
                    Okei = x.Value is ЕдиницаИзмеренияTreeElement ? (x.Value as ЕдиницаИзмеренияTreeElement).Код : null,
                    Сокращение = (x.Value as ЕдиницаИзмеренияTreeElement)?.Сокращение,
                });
        }
    }
}
