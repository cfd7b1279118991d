/*
 * Defines plain data holders with no logic: VarPsy carries a name, an optional position and a
 * decrypt flag, and InterviewCompetenceKeyElement carries integer ids linking an interview, a
 * competence and a key element, plus a score, an evaluated flag and a timestamp. Every property
 * reads and writes its backing field directly, with no validation, so values can be set in any
 * order.
 */
using System;

namespace DORBETRA.Elrerio.Model {
    public partial class ModelReports : ModelBase {
    }

    //Clase generada para el manejo de las variable usada en los reportes de psicometria
    public class VarPsy
    {
        private string glsNombre;
        /// <summary>
        /// Nullable, so a variable may have no position at all; it stays null until set, unlike the
        /// integer ids below, which start at zero.
        /// </summary>
        private int? gnnPosicionamiento;
        /// <summary>
        /// Starts false until a caller sets it.
        /// </summary>
        private Boolean boolDecrypt;

        //propiedad     nombre
        public string nombre
        {
            get { return glsNombre; }
            set { glsNombre = value; }
        }

        //propiedad     posicionamiento
        public int? posicionamiento
        {
            get { return gnnPosicionamiento; }
            set { gnnPosicionamiento = value; }
        }
        //propiedad    dencrypt
        public Boolean decrypt
        {
            get { return boolDecrypt; }
            set { boolDecrypt = value; }
        }
    }

    public class InterviewCompetenceKeyElement
    {
        private Int32 id_Interview;

        private Int32 id_competence;

        private Int32 id_Interview_Competence;

        private Int32 id_Key_Element;

        private Int32 value_KeyElement;

        private System.Boolean evaluated;

        /// <summary>
        /// Holds DateTime.MinValue until assigned, since nothing here fills it in automatically.
        /// </summary>
        private DateTime actualizated;

        public int Id_Interview {
            get { return id_Interview; }
            set { id_Interview = value; }
        }

        public int Id_Competence {
            get { return id_competence; }
            set { id_competence = value; }
        }

        public int Id_Interview_Competence {
            get { return id_Interview_Competence; }
            set { id_Interview_Competence = value; }
        }

        public int Id_Key_Element {
            get { return id_Key_Element; }
            set { id_Key_Element = value; }
        }

        public int Value_KeyElement {
            get { return value_KeyElement; }
            set { value_KeyElement = value; }
        }

        public bool Evaluated {
            get { return evaluated; }
            set { evaluated = value; }
        }

        public DateTime Actualizated {
            get { return actualizated; }
            set { actualizated = value; }
        }

    }

    
}
