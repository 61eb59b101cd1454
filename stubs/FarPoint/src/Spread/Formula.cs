// Stands in for the formula engine of FarPoint.Win.Spread (the FarPoint Spread grid), as far as the program's
// formulas go: A1 cell references, numbers, + - * /, brackets, SUM over a range such as B2:B9 and ROUND(x, digits).
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace FarPoint.Win.Spread
{
    internal static class FormulaEvaluator
    {
        [ThreadStatic] private static int depth;

        /// <summary>Rows were inserted (by > 0) or removed (by < 0) before the zero-based row <paramref name="from"/>: the
        /// sheet's formulas refer to that row and the rows below it at their new places, as in a spreadsheet.</summary>
        public static void MoveRows(SheetView sheet, int from, int by)
        {
            foreach (CellInfo c in sheet.rows.SelectMany(r => r.Cells.Values).Where(c => c.Formula != null))
                c.Formula = Regex.Replace(c.Formula, @"(?<![\w.$])(\$?[A-Za-z]+\$?)(\d+)",
                    m => int.Parse(m.Groups[2].Value) > from ? m.Groups[1].Value + (int.Parse(m.Groups[2].Value) + by) : m.Value);
        }

        /// <summary>The formula's value, or null when it cannot be worked out (bad text, circular reference).</summary>
        public static object Evaluate(SheetView sheet, string formula)
        {
            if (depth > 64) return null;
            depth++;
            try
            {
                Parser p = new Parser(sheet, formula);
                double v = p.Expression();
                p.SkipSpaces();
                // Where Spread shows an error value such as #DIV/0!, this stub gives null: 1/0
                // ends as infinity and 0/0 as NaN, and both make the result null here.
                if (p.Pos != formula.Length || double.IsNaN(v) || double.IsInfinity(v)) return null;
                return v;
            }
            catch (FormatException) { return null; }
            finally { depth--; }
        }

        private class Parser
        {
            private readonly SheetView sheet;
            private readonly string s;
            public int Pos;

            public Parser(SheetView sheet, string s) { this.sheet = sheet; this.s = s; }

            public void SkipSpaces() { while (Pos < s.Length && s[Pos] == ' ') Pos++; }

            private bool Take(char c)
            {
                SkipSpaces();
                if (Pos < s.Length && s[Pos] == c) { Pos++; return true; }
                return false;
            }

            public double Expression()
            {
                double v = Term();
                while (true)
                {
                    if (Take('+')) v += Term();
                    else if (Take('-')) v -= Term();
                    else return v;
                }
            }

            private double Term()
            {
                double v = Factor();
                while (true)
                {
                    if (Take('*')) v *= Factor();
                    else if (Take('/')) v /= Factor();
                    else return v;
                }
            }

            private double Factor()
            {
                if (Take('-')) return -Factor();
                if (Take('+')) return Factor();
                if (Take('('))
                {
                    double v = Expression();
                    if (!Take(')')) throw new FormatException();
                    return v;
                }
                SkipSpaces();
                int start = Pos;
                if (Pos < s.Length && (char.IsDigit(s[Pos]) || s[Pos] == '.'))
                {
                    while (Pos < s.Length && (char.IsDigit(s[Pos]) || s[Pos] == '.' || s[Pos] == 'E' || s[Pos] == 'e')) Pos++;
                    return double.Parse(s.Substring(start, Pos - start), CultureInfo.InvariantCulture);
                }
                while (Pos < s.Length && char.IsLetter(s[Pos])) Pos++;
                string letters = s.Substring(start, Pos - start).ToUpperInvariant();
                if (letters.Length == 0) throw new FormatException();
                if (Take('('))
                {
                    if (letters == "ROUND")
                    {
                        double x = Expression();
                        if (!Take(',')) throw new FormatException();
                        int digits = (int)Expression();
                        if (!Take(')')) throw new FormatException();
                        return Math.Round(x, digits, MidpointRounding.AwayFromZero);
                    }
                    // Only ROUND and SUM are known here; any other function that Spread's engine
                    // evaluates, such as AVERAGE, makes the formula null.
                    if (letters != "SUM") throw new FormatException();
                    double sum = 0;
                    do
                    {
                        Reference(out int r1, out int c1);
                        int r2 = r1, c2 = c1;
                        if (Take(':')) Reference(out r2, out c2);
                        for (int r = Math.Min(r1, r2); r <= Math.Max(r1, r2); r++)
                            for (int c = Math.Min(c1, c2); c <= Math.Max(c1, c2); c++)
                                sum += CellValue(r, c);
                    } while (Take(','));
                    if (!Take(')')) throw new FormatException();
                    return sum;
                }
                Pos = start;
                // Only A1 references are read. In a reference to another sheet such as Sheet2!A1,
                // Sheet2 is taken as a cell reference and the '!' is left unread, so Pos stops
                // short of the end. Spread would read the cell on the other sheet.
                Reference(out int row, out int column);
                return CellValue(row, column);
            }

            /// <summary>Reads an A1 reference (optionally with $) into zero-based row and column.</summary>
            private void Reference(out int row, out int column)
            {
                SkipSpaces();
                if (Pos < s.Length && s[Pos] == '$') Pos++;
                column = 0;
                int start = Pos;
                while (Pos < s.Length && char.IsLetter(s[Pos])) column = column * 26 + (char.ToUpperInvariant(s[Pos++]) - 'A' + 1);
                if (Pos == start) throw new FormatException();
                if (Pos < s.Length && s[Pos] == '$') Pos++;
                start = Pos;
                while (Pos < s.Length && char.IsDigit(s[Pos])) Pos++;
                if (Pos == start) throw new FormatException();
                row = int.Parse(s.Substring(start, Pos - start), CultureInfo.InvariantCulture) - 1;
                column--;
            }

            /// <summary>A referenced cell as a number; empty or non-numeric cells count as 0.</summary>
            private double CellValue(int row, int column)
            {
                object v = sheet.GetValue(SheetArea.Data, row, column);
                return CellType.NumberCellType.TryNumber(v, out double d) ? d : 0;
            }
        }
    }
}
