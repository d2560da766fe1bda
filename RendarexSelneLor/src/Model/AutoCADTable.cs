using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Rendarex.SelneLor.Control;
using Rendarex.SelneLor.Runtime;
using AutoCadColor = Autodesk.AutoCAD.Colors.Color;

namespace Rendarex.SelneLor.Model
{
	public class AutoCADTable
	{
		//Data es de tipo Table:
		//Title--- Row[0], Row2, Row3..RowN
		//Value, Value, Value.. ValueN
		#region Fields

		//Layer.
		AutoCADLayer Layer;

		#endregion

		/// <summary>
		/// Obtiene o establece los datos para las celdas de la Tabla.
		/// </summary>
		public Table           Data { get; set; }

		/// <summary>
		/// Obtiene o establece el Autocad Table Object a crear.
		/// </summary>
		public Autodesk.AutoCAD.DatabaseServices.Table EntTable;

		/// <summary>
		/// Obtiene o establece el tamaño estilo de texto aplicado a la Tabla
		/// </summary>
		public AcadTableStyle Tab_Style;

		/// <summary>
		/// Alinea la tabla de datos con la Fila dedicada al nombre de la Tabla
		/// </summary>
		/// <param name="data"> Datos a plasmarse en la Tabla</param>
		/// <param name="txtSize">Tamaño de Texto de la Tabla</param>
		/// <remarks> Establece el número de filas (rows) y columnas (columns) de la Tabla</remarks>
		public AutoCADTable(Table data, double txtSize = 1.0)
		{
			Data = data;
			Tab_Style = new AcadTableStyle {TextSize = txtSize};
			InitTable();
		}

		/// <summary>
		/// Inicializa propiedades de la tabla.
		/// </summary>
		void InitTable()
		{
			EntTable = new Autodesk.AutoCAD.DatabaseServices.Table();
			// There is one extra row on top for the title, so data row j goes into table row j +
			// 1. For example, 3 data rows give a 4-row table.
			EntTable.SetSize(Data.RowCount + 1, Data.ColumnCount);  //Define el número de filas y columnas.

			SetRowHeight();
			SetColumnWidth();
			SetTitle();

			//Agrega los datos para las columnas
			for (var j = 0; j < Data.RowCount; j++)
				for (var k = 0; k < Data.ColumnCount; k++)
					AddData(j + 1, k, Data[k, j].Value);

			// Merging runs after every cell is filled, and GenerateLayout runs after merging, so
			// the layout includes the merged title row.
			SetCellRange();
			EntTable.GenerateLayout();
			// The layer is created with every table, and Draw needs it to assign the entity layer.
			Layer = new AutoCADLayer("C-ANOT-CUADRO-CONST", App_Constants.LAYER_CC_TABLE_COLOR);
		}

		/// <summary>
		/// Establece la altura predeterminada de las celdas de tabla.
		/// </summary>
		public virtual void SetRowHeight()
		{
			// Row height is three times the text height. For example, text size 2.5 gives rows of
			// 7.5.
			EntTable.SetRowHeight(3 * Tab_Style.TextSize);
		}

		/// <summary>
		/// Establece el ancho predeterminado de las celdas.
		/// </summary>
		public virtual void SetColumnWidth()
		{
			for (var i = 0; i < Data.ColumnCount; i++)
				EntTable.Columns[i].Width = Data[i].Width;
		}

		/// <summary>
		/// Define el nombre de la Tabla. Todo se muestra en una celda para no ser divididas en columnas.
		/// </summary>
		void SetTitle()
		{
			for (int i = 0; i < Data.ColumnCount; i++)
				if (i == 0)
					AddData(0, 0, Data.TableName);
				else
					AddData(0, i, string.Empty);
		}

		/// <summary>
		/// Carga los valores de las celdas de la tabla.
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		/// <param name="value"></param>
		public virtual void AddData(int rowIndex, int colIndex, string value)
		{
			EntTable.Cells[rowIndex, colIndex].Alignment = CellAlignment.MiddleCenter;
			EntTable.Cells[rowIndex, colIndex].TextString = value;
			EntTable.Cells[rowIndex, colIndex].TextHeight = Tab_Style.TextSize;
		}

		/// <summary>
		/// Dibuja el conjunto de líneas que conforman las agrupaciones
		/// de celdas para la tabla.
		/// </summary>
		/// <param name="insPoint"> Punto de inserción de la tabla.</param>
		public void Draw(Point3d insPoint)
		{
			//Dibuja la tabla.
			EntTable.Position = insPoint;
			EntTable.Layer = Layer.Name;

			Drawer.Entity(EntTable);
		}

		/// <summary>
		/// Del conjunto de líneas que conforman la Tabla establece la celda a ligar como nombre de Tabla.
		/// </summary>
		public virtual void SetCellRange()
		{
			// The whole first row is merged into one cell, so only cell (0,0) shows the title;
			// with one column the range is a single cell.
			EntTable.MergeCells(CellRange.Create(EntTable, 0, 0, 0, Data.ColumnCount - 1));
		}
	}

}
