namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public class Empresa
    {
        /// <summary>
        /// Each collection navigation is set to an empty HashSet, so code can add dependent rows to
        /// a new company without null checks. Configuracion_Correo, Ciudad and
        /// EmpresaTextosInteractive are not set here and start as null.
        /// </summary>
        public Empresa()
        {
            this.Contratos = new HashSet<Contratos>();
            this.Corporativo = new HashSet<Corporativo>();
            this.Empresa_Parametros_Empresa = new HashSet<Empresa_Parametros_Empresa>();
            this.Usuario = new HashSet<Usuario>();
            this.Puesto = new HashSet<Puesto>();
            this.Historia_Puesto = new HashSet<Historia_Puesto>();
            this.Corporativo_Empresa = new HashSet<Corporativo_Empresa>();
            this.Modelo = new HashSet<Modelo>();
            this.Nivel_Desarrollo = new HashSet<Nivel_Desarrollo>();
            this.Interpretacion_Competencias = new HashSet<Interpretacion_Competencias>();
            this.Rango_Competencia = new HashSet<Rango_Competencia>();
            this.Rango_Perfil_Competencia = new HashSet<Rango_Perfil_Competencia>();
            this.Recomendacion_Desarrollo = new HashSet<Recomendacion_Desarrollo>();
            this.Curso = new HashSet<Curso>();
            this.Curso_Tecnico = new HashSet<Curso_Tecnico>();
            this.Resultado_Curso_Tecnico_Proceso = new HashSet<Resultado_Curso_Tecnico_Proceso>();
            this.Seccion_Reporte = new HashSet<Seccion_Reporte>();
            this.Empresa_Nivel_Org = new HashSet<Empresa_Nivel_Org>();
        }
    
        public int id_empresa { get; set; }
        public Nullable<int> id_ciudad { get; set; }
        public Nullable<int> id_region { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        /// <summary>
        /// English variants of nombre and descripcion, null when no translation is stored.
        /// </summary>
        public string name_eng { get; set; }
        public string description_eng { get; set; }
        public Nullable<int> id_configuracion_psi { get; set; }
        public string direccion { get; set; }
        public string URL_logo { get; set; }
        /// <summary>
        /// These text ids are strings, while the text ids in EmpresaTextosInteractive are nullable
        /// longs, so values cannot be moved between them without conversion.
        /// </summary>
        public string id_texto_inicio { get; set; }
        public string id_texto_inicio_instrucciones { get; set; }
        /// <summary>
        /// Four optional TimeSpan values, and a null means no time is stored for that slot.
        /// </summary>
        public Nullable<System.TimeSpan> horario_entrada { get; set; }
        public Nullable<System.TimeSpan> horario_salida { get; set; }
        public Nullable<System.TimeSpan> horario_i_salida { get; set; }
        public Nullable<System.TimeSpan> horario_i_entrada { get; set; }
        /// <summary>
        /// Plain nullable integers, null when the week bounds are unset.
        /// </summary>
        public Nullable<int> dia_ini_sem { get; set; }
        public Nullable<int> dia_fin_sem { get; set; }
        public string telefono { get; set; }
        /// <summary>
        /// The logo can be stored as bytes here or referenced through URL_logo, and either can be
        /// null on its own.
        /// </summary>
        public byte[] logo { get; set; }
        public string url_pagina_empresa { get; set; }
        public Nullable<int> id_estructura_negocio { get; set; }
    
        public virtual Configuracion_Correo Configuracion_Correo { get; set; }
        public virtual ICollection<Contratos> Contratos { get; set; }
        public virtual ICollection<Corporativo> Corporativo { get; set; }
        public virtual ICollection<Empresa_Parametros_Empresa> Empresa_Parametros_Empresa { get; set; }
        public virtual ICollection<Usuario> Usuario { get; set; }
        public virtual ICollection<Puesto> Puesto { get; set; }
        public virtual ICollection<Historia_Puesto> Historia_Puesto { get; set; }
        public virtual ICollection<Corporativo_Empresa> Corporativo_Empresa { get; set; }
        public virtual ICollection<Modelo> Modelo { get; set; }
        public virtual ICollection<Nivel_Desarrollo> Nivel_Desarrollo { get; set; }
        public virtual ICollection<Interpretacion_Competencias> Interpretacion_Competencias { get; set; }
        public virtual ICollection<Rango_Competencia> Rango_Competencia { get; set; }
        public virtual ICollection<Rango_Perfil_Competencia> Rango_Perfil_Competencia { get; set; }
        public virtual ICollection<Recomendacion_Desarrollo> Recomendacion_Desarrollo { get; set; }
        public virtual ICollection<Curso> Curso { get; set; }
        public virtual ICollection<Curso_Tecnico> Curso_Tecnico { get; set; }
        public virtual ICollection<Resultado_Curso_Tecnico_Proceso> Resultado_Curso_Tecnico_Proceso { get; set; }
        public virtual ICollection<Seccion_Reporte> Seccion_Reporte { get; set; }
        public virtual Ciudad Ciudad { get; set; }
        public virtual ICollection<Empresa_Nivel_Org> Empresa_Nivel_Org { get; set; }
        public virtual EmpresaTextosInteractive EmpresaTextosInteractive { get; set; }
    }
}
