using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Rendarex.SelneLor.Control;
using Rendarex.SelneLor.Resources;

namespace Rendarex.SelneLor.Model
{
	public abstract class SelectionOptions
	{
		#region Methods

		/// <summary>
		/// Selecciona la entidad existente de control
		/// </summary>
		/// <param name="obj"> Entidad resultado de la selección</param>
		/// <returns> true si es una selección Válida</returns>
		/// <remarks> Convierte la entidad genérica en tanto Polyline o Line</remarks>
		public abstract bool SelectParcel(out object obj);

		#endregion

	}
}
