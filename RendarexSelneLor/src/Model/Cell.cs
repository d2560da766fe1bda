/*
 * A table cell whose row and column position is fixed at construction and whose text value can
 * change.
 */
using System;

namespace Rendarex.SelneLor.Model
{
    public class Cell
    {
        private int rowIdx;
        private int colIdx;
        public int RowIndex { get { return rowIdx; } }
        public int ColumnIndex { get { return colIdx; } }
        public string Value { get; set; }
        public Cell(int rowIndex, int columnIndex, string val = "")
        {
            Value = val;
            rowIdx = rowIndex;
            colIdx = columnIndex;
        }
        public override string ToString()
        {
            // Prints the column index before the row index.
            return String.Format("C[{0},{1}]: {2}", ColumnIndex, RowIndex, Value);
        }
    }
}
