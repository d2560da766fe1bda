using System.Collections.Generic;

namespace Rendarex.SelneLor.Model
{
    /// <summary>
    /// Datos de una tabla por columnas; AutoCADTable los dibuja bajo el renglón del título.
    /// </summary>
    public class Table
    {
        private List<Column> columns = new List<Column>();
        public string TableName;

        public Table(string tableName)
        {
            TableName = tableName;
        }

        public int ColumnCount { get { return columns.Count; } }

        public int RowCount { get { return columns.Count == 0 ? 0 : columns[0].Size; } }

        public Column this[int colIndex] { get { return columns[colIndex]; } }

        public Cell this[int colIndex, int rowIndex] { get { return columns[colIndex][rowIndex]; } }

        /// <summary>
        /// Agrega una columna por título, con su ancho en alturas de texto, y el renglón de los títulos.
        /// </summary>
        public void AddHeader(string[] titles, double[] widths, double textSize)
        {
            for (int i = 0; i < titles.Length; i++)
                columns.Add(new Column(i, titles[i], widths[i] * textSize));
            AddRow(titles);
        }

        /// <summary>
        /// Agrega un renglón: un valor por columna, en orden.
        /// </summary>
        public void AddRow(params string[] values)
        {
            for (int i = 0; i < columns.Count; i++)
                columns[i].Add(values[i]);
        }
    }
}
