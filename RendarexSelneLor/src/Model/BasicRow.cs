using Rendarex.SelneLor.Control;

namespace Rendarex.SelneLor.Model
{
	using Autodesk.AutoCAD.DatabaseServices;

	public abstract class BasicRow
	{
		#region Fields
		
		/// <summary>
		/// This holds the number of decimals for distances and coordinates, the station and
		/// sighting ones included.
		/// </summary>
		public int    NumOfDecimals;       //Número de Decimales para las distancias y coordenadas (est y pv)
		public bool   UseAzimuth;          //Uso de Azimut
		public string Rumbo;               //Dato CC en Rumbo.
		public string Azimut;           //Dato CC en Azimut.
		public double Distancia;           //Distancia entre vértices CC.
		public double X;                   //Coordenada X CC.
		public double Y;                   //Coordenada Y CC.

		/// <summary>
		/// Es un padre con la entidad de la tabla en la que se está insertando. Se hace referencia para cuando se edite la fila
		/// de la Tabla después de haya sido creada
		/// </summary> 
		public object Parent;              

		#endregion

		#region Properties

		/// <summary>
		/// Data holds the row cell texts in the same order as the table columns.
		/// </summary>
		public abstract string[]  Data   { get; }
		/// <summary>
		/// Handle ties the row to a drawing entity, so the row can be found again when it is
		/// edited.
		/// </summary>
		public abstract Handle    Handle { get; }

		#endregion
	}
}
