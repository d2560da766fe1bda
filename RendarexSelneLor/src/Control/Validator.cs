using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Rendarex.SelneLor.Control.Transactions;
using Rendarex.SelneLor.Model.CC;
using Rendarex.SelneLor.Runtime;

namespace Rendarex.SelneLor.Control
{
	public static class Validator
	{
		/// <summary>
		/// Evalúa que el punto seleccionado esté dentro de un objeto Polyline
		/// </summary>
		/// <param name="point3d">Punto a evaluar</param>
		/// <param name="pl">entidad a revisar</param>
		/// <returns></returns>
		public static bool IsVertexValid(this Point3d point3d, Polyline pl)
		{
			var isValid = false;

			// A null polyline returns false instead of throwing, and so does a polyline with no
			// vertices.
			if (pl != null)
			{
				for (var i = 0; i < pl.NumberOfVertices; i++)
				{
					// IsEqualTo compares within the default geometric tolerance, so a picked point
					// only needs to lie close to a vertex, not exactly on it.
					isValid = pl.GetPoint3dAt(i).IsEqualTo(point3d);
					if (isValid)
					{
						break;
					}
				}
			}

			return isValid;
		}

		/// <summary>
		/// Refina una Polyline para no consider dos puntos en el mismo sitio en la esquina
		/// </summary>
		/// <param name="pl">PolyLine del control CC.</param>
		public static void ClosePoly(this Polyline pl)
		{
			// Only when the first and last vertices coincide in 2D is the polyline closed through
			// a transaction; otherwise it is left as is. An empty polyline throws here, since
			// index 0 is read before any count check.
			if (pl.GetPoint2dAt(0).Equals(pl.GetPoint2dAt(pl.NumberOfVertices - 1)))
			{
				var trans = new TransactionVoidWrapper<Polyline>(DrawerTransactions.ClosePolyline);
				trans.Run(pl);
			}
		}

		/// <summary>
		/// Valida si un vértice se encuentra punto siguiente o el punto previo a otro vértice.
		/// </summary>
		/// <param name="point3d">Punto a comparar (Ej. intersección seleccionada).</param>
		/// <param name="valPt">punto a identificar en la polilínea (Ej. PT de Vuelta)</param>		/// <param name="pl">Polilínea del control (Ej. poligono base).</param>
		/// <returns></returns>
		public static bool IsNextOrBefore(this Point3d point3d, Point3d valPt, Polyline pl)
		{
			int index = -1, vindex = -1;

			if (pl != null)
			{
				for (int i = 0; i < pl.NumberOfVertices; i++)
				{
					var pt = pl.GetPoint3dAt(i);

					if (pt.IsEqualTo(point3d))
						index = i;
					else if (pl.GetPoint3dAt(i).IsEqualTo(valPt))//evalalua el auxiliar
						vindex = i;

					if (index != -1 && vindex != -1)
						break;
				}
			}

			var bothValid = index != -1 && vindex != -1;
			if (!bothValid)
				return false;

			// Adjacency wraps around: the last and first vertices are neighbours. For example,
			// with 5 vertices, index 4 and vindex 0 pass eval1, and index 0 and vindex 4 pass
			// eval2.
			var eval1 = index == (vindex - 1) || (index == pl.NumberOfVertices - 1 && vindex == 0);
			var eval2 = index - 1 == vindex || (index == 0 && vindex == pl.NumberOfVertices - 1);

			if (bothValid)
				if (eval1 || eval2)
					return true;

			return false;
		}
	}
}
