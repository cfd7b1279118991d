/*
 * Holds one job position's detail for display and editing: its key, name, optional profile id,
 * description and status, plus lists of organizational levels and profiles. The parameterless
 * constructor lets model binding create an instance, and the five-argument constructor fills the
 * scalar fields in one call. Neither constructor sets the two lists, so they stay null until
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    public class MV_PositionDetail
    {
        public MV_PositionDetail() { }
        /// <summary>
        /// Copies each argument into its property; profileid may be null, for a position with no
        /// profile.
        /// </summary>
        public MV_PositionDetail(int positionid, string position, Nullable<int> profileid, string description, int statusid )
        {
            this.PositionId = positionid;
            this.Position = position;
            this.ProfileId = profileid;
            this.Description = description;
            this.StatusId = statusid;
        }

        public int PositionId { get; set; }

        /// <summary>
        /// Puesto
        /// </summary>
        [DisplayName("Puesto")]
        public string Position { get; set; }

        /// <summary>
        /// Perfil
        /// </summary>
        [DisplayName("Perfil")]
        public Nullable<int> ProfileId { get; set; }

        /// <summary>
        /// Descripcion
        /// </summary>
        [DisplayName("Descripción")]
        public string Description { get; set; }


        /// <summary>
        /// Estatus
        /// </summary>
        [DisplayName("Activo")]
        public int StatusId { get; set; }

        /// <summary>
        /// Lista de niveles organizacionales
        /// </summary>
        public virtual List<string> OrganizationalLevels { get; set; }

        /// <summary>
        /// Lista de perfiles para el puesto.
        /// </summary>
        public virtual List<DORBETRA.Elrerio.Helper.Classes.Entitys.ProfileItem> Profiles { get; set; }
    }
}
