/*
 * Builds the tree of procurement methods shown for selection. The methods returned by the service
 * are grouped by law, then by placement type, and inactive methods are collected in a separate
 * group. AllNodes rebuilds every node on each call. Each public entry point then picks, orders and
 * expands the law nodes according to the display mode and the law passed to the constructor. The
 * commercial law is not grouped: only its first permanent method, if there is one, appears as a
 * single leaf. Group nodes carry text only, while leaves carry the method and a description from
 * the injected provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{

    public class СпособЗакупкиTreeBuilder
    {
        private readonly IСпособЗакупкиService способЗакупкиService;
        private IDescriptionProvider<СпособЗакупки> способЗакупкиDescriptionProvider;
        /// <summary>
        /// The law in use decides which law node is expanded and the order of the top-level nodes.
        /// With null, no node is expanded, and the adding and editing modes return an empty list.
        /// </summary>
        private Закон? используемыйЗакон;

        public СпособЗакупкиTreeBuilder(IDescriptionProvider<СпособЗакупки> способЗакупкиDescriptionProvider, Закон? используемыйЗакон, IСпособЗакупкиService способЗакупкиService)
        {
            this.способЗакупкиDescriptionProvider = способЗакупкиDescriptionProvider;
            this.используемыйЗакон = используемыйЗакон;
            this.способЗакупкиService = способЗакупкиService;
        }

        /// <summary>
        /// Dispatches on the mode; an unknown mode throws ArgumentOutOfRangeException.
        /// </summary>
        public List<TreeNode<СпособЗакупки>> GetСпособЗакупкиTreeBuilder(СпособыЗакупкиTreeMode mode)
        {
            switch (mode)
            {
                case СпособыЗакупкиTreeMode.ДобавлениеЗакупки:
                    return GetСпособЗакупкиTreeForAdding();
                case СпособыЗакупкиTreeMode.РедактированиеЗакупки:
                    return GetСпособЗакупкиTreeAll();
                case СпособыЗакупкиTreeMode.ДобавлениеСпособаЗакупки:
                    return GetСпособЗакупкиTreeАдекватныеСпособы();
                default:
                    throw new ArgumentOutOfRangeException("Неизвестный режим дерева способов закупки");
            }
        }

        /// <summary>
        /// Returns only the 44-FZ node, expanded, whatever law is in use. The service must return
        /// at least one 44-FZ method, otherwise the dictionary lookup throws.
        /// </summary>
        public List<TreeNode<СпособЗакупки>> GetСпособЗакупкиTree44ФЗ(bool onlyNew)
        {
            var node44ФЗ = AllNodes()[Закон.ФЗ_44];
            node44ФЗ.Expanded = true;
            return node44ФЗ.AsList();
        }

        /// <summary>
        /// Lists 223-FZ and then 44-FZ whatever law is in use, expanding the one that matches it;
        /// inactive methods remain in both.
        /// </summary>
        private List<TreeNode<СпособЗакупки>> GetСпособЗакупкиTreeАдекватныеСпособы()
        {
            var result = new List<TreeNode<СпособЗакупки>>();
            var allNodes = AllNodes();
            var node44ФЗ = allNodes[Закон.ФЗ_44];
            node44ФЗ.Expanded = используемыйЗакон == Закон.ФЗ_44;
            var node223ФЗ = allNodes[Закон.ФЗ_223];
            node223ФЗ.Expanded = используемыйЗакон == Закон.ФЗ_223;
            result.Add(node223ФЗ);
            result.Add(node44ФЗ);
            return result;
        }

        private List<TreeNode<СпособЗакупки>> GetСпособЗакупкиTreeForAdding()
        {
            var result = new List<TreeNode<СпособЗакупки>>();
            var allNodes = AllNodes();
            // The 44, 223 and 94 lookups throw KeyNotFoundException unless the service returned at
            // least one method for each of these laws.
            var node44ФЗ = allNodes[Закон.ФЗ_44];
            // Drops the inactive group from 44-FZ only, so inactive 44-FZ methods are not offered
            // here; because AllNodes builds fresh nodes, this removal affects only this result.
            var node44ФЗUnactual = node44ФЗ.Childs.Where(x => x.Text == "Неактуальные").FirstOrDefault();
            if (node44ФЗUnactual != null)
            {
                node44ФЗ.Childs.Remove(node44ФЗUnactual);
            }
            node44ФЗ.Expanded = используемыйЗакон == Закон.ФЗ_44;
            var node223ФЗ = allNodes[Закон.ФЗ_223];
            node223ФЗ.Expanded = используемыйЗакон == Закон.ФЗ_223;
            var node94ФЗ = allNodes[Закон.ФЗ_94];
            node94ФЗ.Expanded = используемыйЗакон == Закон.ФЗ_94;
            // The commercial entry is a single leaf, not a group, and is left out when no
            // permanent commercial method exists.
            var nodeПерманентные = allNodes.ContainsKey(Закон.КоммерческаяЗакупка) ? allNodes[Закон.КоммерческаяЗакупка] : null;
            // Example: with 44-FZ in use, the list is 44-FZ, the commercial leaf, then 223-FZ;
            // 94-FZ appears only when it is the law in use. A null law gives an empty list.
            switch (используемыйЗакон)
            {
                case Закон.ФЗ_223:
                    result.Add(node223ФЗ);
                    break;
                case Закон.ФЗ_44:
                    result.Add(node44ФЗ);
                    result.Add(nodeПерманентные);
                    result.Add(node223ФЗ);
                    break;
                case Закон.ФЗ_94:
                    result.Add(node94ФЗ);
                    result.Add(node44ФЗ);
                    result.Add(nodeПерманентные);
                    result.Add(node223ФЗ);
                    break;
                case Закон.КоммерческаяЗакупка:
                    result.Add(node44ФЗ);
                    result.Add(node223ФЗ);
                    result.Add(nodeПерманентные);
                    break;
            }
            // Removes the commercial leaf when none exists, so the result never holds null
            // entries.
            result.RemoveAll(x => x == null);

            return result;
        }

        /// <summary>
        /// Every law appears with the law in use first; unlike the adding mode, 94-FZ is always
        /// listed and inactive 44-FZ methods are kept.
        /// </summary>
        private List<TreeNode<СпособЗакупки>> GetСпособЗакупкиTreeAll()
        {
            var result = new List<TreeNode<СпособЗакупки>>();
            var allNodes = AllNodes();

            var node44ФЗ = allNodes[Закон.ФЗ_44];
            node44ФЗ.Expanded = используемыйЗакон == Закон.ФЗ_44;
            var node94ФЗ = allNodes[Закон.ФЗ_94];
            node94ФЗ.Expanded = используемыйЗакон == Закон.ФЗ_94;
            var node223ФЗ = allNodes[Закон.ФЗ_223];
            node223ФЗ.Expanded = используемыйЗакон == Закон.ФЗ_223;
            var nodeПерманентные = allNodes.ContainsKey(Закон.КоммерческаяЗакупка) ? allNodes[Закон.КоммерческаяЗакупка] : null;

            // The four checks are exclusive, so at most one block adds nodes. The commercial
            // leaf's position differs by law: for example, it is last for the commercial law and
            // second for 223-FZ.
            if (используемыйЗакон == Закон.КоммерческаяЗакупка)
            {
                result.Add(node44ФЗ);
                result.Add(node94ФЗ);
                result.Add(node223ФЗ);
                result.Add(nodeПерманентные);
            }
            if (используемыйЗакон == Закон.ФЗ_94)
            {
                result.Add(node94ФЗ);
                result.Add(node44ФЗ);
                result.Add(nodeПерманентные);
                result.Add(node223ФЗ);
            }
            if (используемыйЗакон == Закон.ФЗ_44)
            {
                result.Add(node44ФЗ);
                result.Add(node94ФЗ);
                result.Add(nodeПерманентные);
                result.Add(node223ФЗ);
            }
            if (используемыйЗакон == Закон.ФЗ_223)
            {
                result.Add(node223ФЗ);
                result.Add(nodeПерманентные);
                result.Add(node44ФЗ);
                result.Add(node94ФЗ);
            }
            result.RemoveAll(x => x == null);
            return result;
        }

        /// <summary>
        /// Queries the service and builds new nodes on each call, so callers may expand or prune
        /// the returned nodes without affecting other calls.
        /// </summary>
        private Dictionary<Закон, TreeNode<СпособЗакупки>> AllNodes()
        {
            var способыЗакупки = способЗакупкиService.GetAll();
            var result = new Dictionary<Закон, TreeNode<СпособЗакупки>>();

            foreach (var группа in способыЗакупки.GroupBy(x => x.Закон))
            {
                if (группа.Key == Закон.КоммерческаяЗакупка)
                {
                    continue;
                }
                var node = NodeGroup(группа.Key.GetDescription());
                // Only active methods go into placement-type subgroups, each sorted by name, with
                // null names sorted as empty strings.
                foreach (var типРазмещения in группа.Where(x => x.IsActual()).GroupBy(x => x.ТипРазмещения))
                {
                    var nodeТип = NodeGroup(типРазмещения.Key.GetDescription());
                    foreach (var sp in типРазмещения.OrderBy(x => x.Наименование ?? string.Empty))
                    {
                        nodeТип.AddChild(Node(sp));
                    }
                    node.AddChild(nodeТип);
                }
                // The inactive group is attached only when it has children, which is why the
                // adding mode checks for null before removing it.
                var nodeActive = NodeGroup("Неактуальные");
                foreach (var sp in группа.Where(x => !x.IsActual()).OrderBy(x => x.Наименование ?? string.Empty))
                {
                    nodeActive.AddChild(Node(sp));
                }
                if (nodeActive.Childs.Count > 0)
                {
                    node.AddChild(nodeActive);
                }
                result.Add(группа.Key, node);
            }
            // Only the first permanent commercial method is kept; other commercial methods appear
            // nowhere in the tree.
            var спКоммерческий = способыЗакупки.FirstOrDefault(x => x.Закон == Закон.КоммерческаяЗакупка && x.Перманентный == true);
            if (спКоммерческий != null)
            {
                result.Add(Закон.КоммерческаяЗакупка, Node(спКоммерческий));
            }
            return result;
        }

        private TreeNode<СпособЗакупки> Node(СпособЗакупки способЗакупки)
        {
            // Leaf text comes from the description provider, although siblings are sorted by the
            // method's Наименование.
            return TreeNode<СпособЗакупки>.CreateNode(способЗакупки, способЗакупкиDescriptionProvider.GetDescription(способЗакупки));
        }

        private TreeNode<СпособЗакупки> NodeGroup(string text)
        {
            return TreeNode<СпособЗакупки>.CreateFakeNode(text);
        }
    }
}
