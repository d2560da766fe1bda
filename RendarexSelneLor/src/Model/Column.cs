/*
 * One table column with its name and width, holding its cells in the order they were added.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rendarex.SelneLor.Model
{
    public class Column
    {
        public int Index;
        public double Width;
        public string Name;
        public List<Cell> Data;
        public Cell this[int rowIndex]
        {
            get { return Data[rowIndex]; }
        }
        public int Size
        {
            get
            {
                return Data.Count;
            }
        }
        public Column(int colIndex, string colName, double columnWidth)
        {
            Data = new List<Cell>();
            Index = colIndex;
            Name = colName;
            Width = columnWidth;
        }
        public Cell Add(string value)
        {
            // The new cell's row index is the current count, so cells are numbered 0, 1, 2 in the
            // order added. This keeps the indexer's rowIndex equal to each cell's RowIndex.
            Cell cell = new Cell(Data.Count, this.Index, value);
            Data.Add(cell);
            return cell;
        }
    }
}
