/*
 * Adds plain settable properties to two partial result classes. GetJsonReportPsiInfo_Result gains
 * five string properties, and GetQuestionsListByPPV_Result declares the fields of one question
 * row, including its text, an image URL and image bytes. Neither class has any logic, so all
 * values come from whatever code fills them.
 */
using System.Data.Entity.Core.Objects;
using Newtonsoft.Json;
using System;
using System.Data.Entity;
using DORBETRA.Elrerio.Utility;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class GetJsonReportPsiInfo_Result
    {
        /// <summary>
        /// The report parts are held as separate strings, one per section.
        /// </summary>
        public string personInfo { get; set; }

        public string frontInfo { get; set; }

        public string interprInfo { get; set; }

        public string indicadoresInfo { get; set; }

        public string graphInfo { get; set; }
    }

    public partial class GetQuestionsListByPPV_Result
    {
        /// <summary>
        /// id is the only non-nullable number here, so it reads as 0 when unset, while the Nullable
        /// fields below read as null.
        /// </summary>
        public int id { get; set; }
        public Nullable<int> id_preguntas_prueba { get; set; }
        public Nullable<int> id_cuestionario { get; set; }
        public Nullable<int> id_texto { get; set; }
        public Nullable<int> id_tipo_pregunta { get; set; }
        public Nullable<int> posicionamiento { get; set; }
        public Nullable<bool> isDemo { get; set; }
        public Nullable<int> id_texto_url_imagen { get; set; }
        public Nullable<int> id_seccion_cuestionario { get; set; }

        public string pregunta_descripcion { get; set; }
        public string url_imagen { get; set; }
        public Nullable<int> id_idioma { get; set; }
        /// <summary>
        /// IsBinary is a nullable int rather than a bool like isDemo, so callers must compare it
        /// numerically.
        /// </summary>
        public Nullable<int> IsBinary { get; set; }
        public Nullable<int> respuestas_requeridas { get; set; }
        /// <summary>
        /// The question image is held as raw bytes, alongside an optional url_imagen.
        /// </summary>
        public byte[] imagen { get; set; }
    }
}
