/*
 * Holds no members beyond an empty constructor. All of its behaviour comes from ModelBase, and it
 * pulls in the LINQ-to-SQL and cryptography namespaces.
 */
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Data.Linq;
using System.Security.Cryptography;


namespace DORBETRA.Elrerio.Model
{
    public class ModelGeneral:ModelBase
    {
        #region Constructors

        /// <summary>
        /// Generic Constructor
        /// </summary>
        public ModelGeneral()
        {

        }

        #endregion // Constructors

    }
}
