/*
 * Builds a selection tree of contract performance document types. A text-only "Не выбрано" entry
 * comes first, followed by two expanded, bold groups that split the given types by whether they
 * are acceptance documents. Both groups are added even when empty. Within each group, types keep
 * their input order.
 */
using System.Collections.Generic;
using Mirivex.Clr;

namespace Costs.Domain
{
    public class ТипДокументаИсполненияTreeBuilder
    {
        public List<TreeNode<ReadonlyСправочники.ТипДокументаИсполненияКонтракта>> GetTree(List<ReadonlyСправочники.ТипДокументаИсполненияКонтракта> всеТипы)
        {
            var result = new List<TreeNode<ReadonlyСправочники.ТипДокументаИсполненияКонтракта>>();
            result.Add(TreeNode<ReadonlyСправочники.ТипДокументаИсполненияКонтракта>.CreateFakeNode("Не выбрано"));

            var documentсОприемке = CreateNodeGroup(true);
            var documentсИсполнения = CreateNodeGroup(false);

            // Each type goes into exactly one group, chosen by its ДокументОПриемке flag; a null
            // list throws when enumerated.
            foreach (var типДокумента in всеТипы)
            {
                if (типДокумента.ДокументОПриемке)
                {
                    documentсОприемке.AddChild(Node(типДокумента));
                }
                else
                {
                    documentсИсполнения.AddChild(Node(типДокумента));
                }
            }

            result.Add(documentсОприемке);
            result.Add(documentсИсполнения);
            return result;
        }

        private TreeNode<ReadonlyСправочники.ТипДокументаИсполненияКонтракта> Node(ReadonlyСправочники.ТипДокументаИсполненияКонтракта типДокумента)
        {
            return TreeNode<ReadonlyСправочники.ТипДокументаИсполненияКонтракта>.CreateNode(типДокумента, типДокумента.Название);
        }

        private TreeNode<ReadonlyСправочники.ТипДокументаИсполненияКонтракта> CreateNodeGroup(bool документОПриемке)
        {
            // The caption is the only difference between the two groups; both are set expanded and
            // bold below.
            var result = TreeNode<ReadonlyСправочники.ТипДокументаИсполненияКонтракта>.CreateFakeNode(
                документОПриемке ? 
                "Документ о приемке (количество поставленного товара выгружается в ЕИС)" :
                "Документ об исполнении контракта (количество поставленного товара не выгружается в ЕИС)");
            result.Expanded = true;
            result.Bold = true;
            return result;
        }
    }
}
