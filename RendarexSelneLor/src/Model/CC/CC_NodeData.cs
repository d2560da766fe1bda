namespace Rendarex.SelneLor.Model.CC
{
    /// <summary>
    /// Wrapper de la clase CC para obtener las Tablas de Coordenadas Empatadas
    /// </summary>
    public class CC_NodeData
	{
		#region Constructors
		
		/// <summary>
		/// Constructor principal de la clase CC_NodeData
		/// </summary>
		public CC_NodeData()
		{
		   
		}

		#endregion
	}
}
