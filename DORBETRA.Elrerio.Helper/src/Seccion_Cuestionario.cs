/*
 * A section of a questionnaire: its page, its ordering position, an optional time limit in minutes
 * and the number of questions per row. Its name and its three kinds of instructions are stored as
 * long text ids rather than as text. It links to its questionnaire, its questions and the records
 * of exams that answered it.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Seccion_Cuestionario
    {
        public int id_seccion_cuestionario { get; set; }
        public int id_cuestionario { get; set; }
        public Nullable<int> id_pagina { get; set; }
        public Nullable<long> nombre_texto_id { get; set; }
        public Nullable<long> instrucciones_cortas_texto_id { get; set; }
        public Nullable<long> instrucciones_largas_texto_id { get; set; }
        public Nullable<decimal> tiempo_minutos { get; set; }
        public Nullable<int> columnas_por_renglon { get; set; }
        public int posicionamiento { get; set; }
        public Nullable<bool> desplegar_instrucciones { get; set; }
        public Nullable<long> instrucciones_captura_texto_id { get; set; }
        public virtual Cuestionario Cuestionario { get; set; }
        public virtual ICollection<Preguntas_prueba> Preguntas_prueba { get; set; }
        public virtual ICollection<Examen_Seccion_Contestada> Examen_Seccion_Contestada { get; set; }
    }
}
