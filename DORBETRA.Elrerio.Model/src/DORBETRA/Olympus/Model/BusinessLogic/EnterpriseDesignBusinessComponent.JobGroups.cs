using System;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Olympus.Model.BusinessLogic
{
    /// <summary>
    /// Job groups (Grupo_Puestos) of a company.
    /// </summary>
    public partial class EnterpriseDesignBusinessComponent : BaseBusinessComponent
    {
        /// <summary>
        /// The company's job groups by name; onlyActive leaves out the switched-off ones.
        /// </summary>
        public DataTable GetJobGroup(int companyID, bool onlyActive)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Grupo_Puestos.Where(g => g.id_empresa == companyID && (!onlyActive || g.bit_activo == true))
                              .OrderBy(g => g.nombre)
                              .Select(g => new { g.id_grupo_puesto, g.nombre, g.bit_activo, g.fecha_creacion, g.fecha_modificacion })
                              .ToList().AsDataTable();
            }
        }

        /// <summary>
        /// Adds a job group (jobGroupID 0) or renames and switches an existing one.
        /// </summary>
        public void SaveJobGroup(int companyID, int jobGroupID, string name, bool active, int userID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Grupo_Puestos group;
                if (jobGroupID == 0)
                {
                    group = new Grupo_Puestos { id_empresa = companyID, id_persona_crea = userID, fecha_creacion = DateTime.Now };
                    context.Grupo_Puestos.InsertOnSubmit(group);
                }
                else
                    group = context.Grupo_Puestos.Single(g => g.id_grupo_puesto == jobGroupID);
                group.nombre = name;
                group.bit_activo = active;
                group.id_persona_modifica = userID;
                group.fecha_modificacion = DateTime.Now;
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Switches a job group on or off.
        /// </summary>
        public void JobGroupUpdateStatus(int jobGroupID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Grupo_Puestos group = context.Grupo_Puestos.Single(g => g.id_grupo_puesto == jobGroupID);
                group.bit_activo = !(group.bit_activo == true);
                group.fecha_modificacion = DateTime.Now;
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// The id of the company's job group with this name, null when there is none.
        /// </summary>
        public object ValidateJobGroupName(int companyID, string name)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Grupo_Puestos.Where(g => g.id_empresa == companyID && g.nombre == name).Select(g => (int?)g.id_grupo_puesto).FirstOrDefault();
            }
        }
    }
}
