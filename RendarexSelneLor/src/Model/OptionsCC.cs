using Autodesk.AutoCAD.Geometry;

namespace Rendarex.SelneLor.Model
{
	public abstract class OptionsCC
	{
		/// <summary>
		/// TextSize is an int here, unlike the double text sizes used by the tables.
		/// </summary>
		public int TextSize;
		public int VertexStartIndex;
		
		//Indica que se mostrarán Angulos en el reporte; en Caso de No, muestra Rumbos.
		public bool IsAzimuth;

		//Punto donde está estacionado e instrumento (Azimut 0)
		public Point3d PtEst;

		//Punto de visual (referencia)
		public Point3d PtPV;

		//muestra el conteo en sentido de las agujas del reloj
		public bool NextDirection;

		/// <summary>
		/// Vértice donde está el PT de estación en la PL
		/// </summary>
		public int PtEstIndex;

		//control para saber si subir el conteo de vertice
		public bool EnableVertexTagging;
		/// <summary>
		/// NumOfDecimals is the number of decimals used for distances and coordinates in the
		/// report.
		/// </summary>
		public int NumOfDecimals;

		/// <summary>
		/// Valida que punto es punto de Estación
		/// </summary>
		/// <param name="point3d"></param>
		/// <returns></returns>
		public abstract Point3d ValidateEst(Point3d point3d);

		/// <summary>
		/// Valida que punto es Punto de PV
		/// </summary>
		/// <param name="point3d"></param>
		/// <returns></returns>
		public abstract Point3d ValidatePV(Point3d point3d);
	}
}
