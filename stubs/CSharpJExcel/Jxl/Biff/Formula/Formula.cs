// Stands in for CSharpJExcel (CSharpJExcel.Jxl.Biff.Formula): a formula seen as a tree of parts (functions,
// names, strings, numbers) that a visitor can replace; built from and turned back into NPOI formula tokens.
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula.PTG;

namespace CSharpJExcel.Jxl.Biff.Formula
{
    /// <summary>Is shown each part of a formula.</summary>
    public interface IFormulaVisitor
    {
        void Accept(IFormulaManipulator manipulator, ParseItem item);
        void Accept(IFormulaManipulator manipulator, BuiltInFunction item);
        void Accept(IFormulaManipulator manipulator, NameRange item);
        void Accept(IFormulaManipulator manipulator, StringValue item);
    }

    /// <summary>Replaces the part being shown to the visitor.</summary>
    public interface IFormulaManipulator
    {
        void Replace(ParseItem item);
    }

    /// <summary>A part of a formula with its operands.</summary>
    public class ParseItem
    {
        internal readonly Ptg Token;
        internal readonly List<ParseItem> Operands;

        internal ParseItem(Ptg token, IEnumerable<ParseItem> operands = null)
        {
            Token = token;
            Operands = operands?.ToList() ?? new List<ParseItem>();
        }

        internal void Flatten(List<Ptg> into)
        {
            foreach (var operand in Operands)
                operand.Flatten(into);
            into.Add(Token);
        }
    }

    /// <summary>A call of a built-in function.</summary>
    public class BuiltInFunction : ParseItem
    {
        private readonly string _name;

        internal BuiltInFunction(Ptg token, string name, IEnumerable<ParseItem> operands) : base(token, operands)
        {
            _name = name;
        }

        public string FunctionName => _name;

        public ParseItem[] getOperands() => Operands.ToArray();
    }

    /// <summary>A defined name.</summary>
    public class NameRange : ParseItem
    {
        internal NameRange(Ptg token) : base(token)
        {
        }
    }

    /// <summary>A string constant (at most 255 characters in a formula).</summary>
    public class StringValue : ParseItem
    {
        public StringValue(string value) : base(new StringPtg(Fit(value)))
        {
        }

        internal StringValue(StringPtg token) : base(token)
        {
        }

        private static string Fit(string value)
        {
            value = value ?? string.Empty;
            return value.Length > 255 ? value.Substring(0, 255) : value;
        }

        public string Value => ((StringPtg)Token).Value;
    }

    /// <summary>A number constant.</summary>
    public class DoubleValue : ParseItem
    {
        public DoubleValue(double value) : base(new NumberPtg(value))
        {
        }

        internal DoubleValue(NumberPtg token) : base(token)
        {
        }

        public double Value => ((NumberPtg)Token).Value;
    }

    internal sealed class Manipulator : IFormulaManipulator
    {
        internal ParseItem Replacement;

        public void Replace(ParseItem item)
        {
            Replacement = item;
        }
    }

    /// <summary>Parses, walks, moves and renders formulas in the context of a sheet.</summary>
    internal static class FormulaTree
    {
        private static Book _scratch;

        private static Book Context(SheetImpl sheet, out int sheetIndex)
        {
            if (sheet != null)
            {
                sheetIndex = sheet.Book.IndexOf(sheet);
                return sheet.Book;
            }
            if (_scratch == null)
            {
                var workbook = new HSSFWorkbook();
                workbook.CreateSheet("Sheet1");
                _scratch = new Book(workbook);
            }
            sheetIndex = 0;
            return _scratch;
        }

        internal static string Visit(string formula, SheetImpl sheet, IFormulaVisitor visitor)
        {
            var book = Context(sheet, out var sheetIndex);
            var items = Build(book.Parse(formula, sheetIndex));
            if (!Walk(items, visitor))
                return formula;
            var ptgs = new List<Ptg>();
            foreach (var item in items)
                item.Flatten(ptgs);
            return book.Render(ptgs.ToArray());
        }

        private static bool Walk(List<ParseItem> items, IFormulaVisitor visitor)
        {
            bool changed = false;
            for (int i = 0; i < items.Count; i++)
            {
                var manipulator = new Manipulator();
                var item = items[i];
                if (item is BuiltInFunction function)
                    visitor.Accept(manipulator, function);
                else if (item is NameRange name)
                    visitor.Accept(manipulator, name);
                else if (item is StringValue text)
                    visitor.Accept(manipulator, text);
                else
                    visitor.Accept(manipulator, item);

                if (manipulator.Replacement != null)
                {
                    items[i] = manipulator.Replacement;
                    changed = true;
                }
                else
                {
                    changed |= Walk(item.Operands, visitor);
                }
            }
            return changed;
        }

        /// <summary>The tree of a formula's tokens (in the order they are evaluated).</summary>
        private static List<ParseItem> Build(Ptg[] ptgs)
        {
            var stack = new List<ParseItem>();
            List<ParseItem> Pop(int count)
            {
                count = Math.Min(count, stack.Count);
                var operands = stack.GetRange(stack.Count - count, count);
                stack.RemoveRange(stack.Count - count, count);
                return operands;
            }

            foreach (var ptg in ptgs)
            {
                switch (ptg)
                {
                    // Attribute tokens other than an optimised SUM, and memory-area tokens, are
                    // left out of the tree. A formula that Visit rewrites is therefore rendered
                    // without them, whereas JExcelApi's own formula parser turns IF and CHOOSE
                    // attributes into parse items too.
                    case AttrPtg attr:
                        if (attr.IsSum)
                            stack.Add(new BuiltInFunction(attr, "SUM", Pop(1)));
                        break;
                    case MemFuncPtg _:
                    case MemAreaPtg _:
                        break;
                    case ParenthesisPtg _:
                        stack.Add(new ParseItem(ptg, Pop(1)));
                        break;
                    case AbstractFunctionPtg function:
                        stack.Add(new BuiltInFunction(function, function.Name, Pop(function.NumberOfOperands)));
                        break;
                    case OperationPtg operation:
                        stack.Add(new ParseItem(ptg, Pop(operation.NumberOfOperands)));
                        break;
                    case StringPtg text:
                        stack.Add(new StringValue(text));
                        break;
                    case NumberPtg number:
                        stack.Add(new DoubleValue(number));
                        break;
                    case NamePtg _:
                        stack.Add(new NameRange(ptg));
                        break;
                    default:
                        stack.Add(new ParseItem(ptg));
                        break;
                }
            }
            return stack;
        }

        /// <summary>The formula with its relative references moved by the given columns and rows.</summary>
        internal static string Move(string formula, SheetImpl sheet, int columns, int rows)
        {
            if (columns == 0 && rows == 0)
                return formula;
            var book = Context(sheet, out var sheetIndex);
            Ptg[] ptgs;
            try
            {
                ptgs = book.Parse(formula, sheetIndex);
            }
            catch (Exception)
            {
                return formula;
            }

            bool changed = false;
            for (int i = 0; i < ptgs.Length; i++)
            {
                if (ptgs[i] is RefPtgBase reference)
                {
                    int row = reference.Row + (reference.IsRowRelative ? rows : 0);
                    int column = reference.Column + (reference.IsColRelative ? columns : 0);
                    if (row < 0 || row > book.MaxRow || column < 0 || column > book.MaxColumn)
                    {
                        ptgs[i] = reference is Ref3DPtg reference3D ? new DeletedRef3DPtg(reference3D.ExternSheetIndex) : (Ptg)new RefErrorPtg();
                    }
                    else
                    {
                        reference.Row = row;
                        reference.Column = column;
                    }
                    changed = true;
                }
                else if (ptgs[i] is AreaPtgBase area)
                {
                    bool wholeColumns = area.FirstRow == 0 && area.LastRow == book.MaxRow;
                    bool wholeRows = area.FirstColumn == 0 && area.LastColumn == book.MaxColumn;
                    int firstRow = area.FirstRow + (area.IsFirstRowRelative && !wholeColumns ? rows : 0);
                    int lastRow = area.LastRow + (area.IsLastRowRelative && !wholeColumns ? rows : 0);
                    int firstColumn = area.FirstColumn + (area.IsFirstColRelative && !wholeRows ? columns : 0);
                    int lastColumn = area.LastColumn + (area.IsLastColRelative && !wholeRows ? columns : 0);
                    if (firstRow < 0 || lastRow > book.MaxRow || firstColumn < 0 || lastColumn > book.MaxColumn)
                    {
                        ptgs[i] = area is Area3DPtg area3D ? new DeletedArea3DPtg(area3D.ExternSheetIndex) : (Ptg)new AreaErrPtg();
                    }
                    else
                    {
                        area.FirstRow = firstRow;
                        area.LastRow = lastRow;
                        area.FirstColumn = firstColumn;
                        area.LastColumn = lastColumn;
                    }
                    changed = true;
                }
            }
            return changed ? book.Render(ptgs) : formula;
        }
    }
}
