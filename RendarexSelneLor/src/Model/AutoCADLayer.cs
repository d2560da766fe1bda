using System;
using System.Linq;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Rendarex.SelneLor.Control;
using Rendarex.SelneLor.Control.Transactions;
using Rendarex.SelneLor.Resources;
using Rendarex.SelneLor.Runtime;

namespace Rendarex.SelneLor.Model
{
    public class AutoCADLayer
    {
        ObjectId layId;
        Color   layColor;
        string  layName;

        /// <summary>
        /// Obtiene los caracteres reservados para nombramiento de Capas.
        /// </summary>
        public string InvalidLayerCharacters
        {
            get { return "<>\":;?|,='`"; }
        }
        
        /// <summary>
        /// Nombre de la Capa a crear.
        /// </summary>
        public string Name
        {
            get { return (layName); }
        }

        /// <summary>
        /// Color de la Capa a crear
        /// </summary>
        public Color LayerColor
        {
            get { return (layColor); }
        }

        /// <summary>
        /// Acceso al parámetro ID del Layer a crear
        /// </summary>
        public ObjectId Id
        {
            get { return (layId); }
        }

        /// <summary>
        /// Define los parámetros con los que se creará una nueva capa en AutoCAD
        /// </summary>
        /// <param name="name"> Define el nombre de la capa a crear </param>
        /// <param name="color"> Indica el color de la capa a crear </param>
        /// <exception cref="System.Exception"></exception>
        /// <remarks> Crea una Nueva capa con los parámetros establecidos </remarks>
        public AutoCADLayer(string name, Color color)
        {
            try
            {
                // An empty name or a name containing any reserved character is rejected before any
                // layer transaction runs.
                if (name == string.Empty || !StringUtility.IsValid(name, InvalidLayerCharacters.ToArray()))
                    throw new Exception(Errors.LayerName);

                layName  = name;
                var trans = new TransactionWrapper<object, ObjectId>(LayerTransactions.CreateLayerTransaction);
                // The layer id is stored before the colour, so if the transaction throws, layColor
                // stays unset.
                layId = trans.Run(name, color);
                layColor  = color;
            }
            catch (Exception ex)
            {
                // Every failure, the invalid-name exception included, is rethrown wrapped in
                // Errors.CreateLayer with the cause as the inner exception.
                throw new Exception(Errors.CreateLayer, ex);
            }
        }
    }
}
