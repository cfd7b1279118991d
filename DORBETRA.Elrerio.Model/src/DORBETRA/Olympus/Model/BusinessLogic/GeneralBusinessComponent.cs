using DORBETRA.Olympus.Model.Utils;


namespace DORBETRA.Olympus.Model.BusinessLogic
{
    public class GeneralBusinessComponent : BaseBusinessComponent
    {
        /// <summary>
        /// Guarda un comentario realizado en el sistema.
        /// </summary>
        /// <param name="intUserID">Id del usuario que se registra.</param>
        /// <param name="intModuleID">Id del módulo en que se registró</param>
        public void SaveComments(int intUserID, int intModuleID, bool bitIsMail, string strComment)
        {
            AddParameter("id_usuario", intUserID, false);
            AddParameter("id_Modulo", intModuleID, false);
            AddParameter("isMail", bitIsMail, false);
            AddParameter("Comment", strComment, false);
            AddParameter("Insert", true, false);

            ExecuteAction("Comentarios_Get_SP");
        }
    }
}
