/*
 * Plain data class for one Empresa record: scalar columns come first, then virtual properties that
 * reference related objects and collections. No member has logic or an initializer, so a new
 * instance holds nulls and default values until a caller sets them; being virtual lets a subclass
 * override the reference properties.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Empresa
    {
        public int id_empresa { get; set; }
        public Nullable<int> id_ciudad { get; set; }
        public Nullable<int> id_region { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        /// <summary>
        /// name_eng and description_eng are separate columns from nombre and descripcion.
        /// </summary>
        public string name_eng { get; set; }
        public string description_eng { get; set; }
        public Nullable<int> id_configuracion_psi { get; set; }
        public string direccion { get; set; }
        /// <summary>
        /// URL_logo (string) and logo (byte[]) are independent; setting one leaves the other
        /// unchanged.
        /// </summary>
        public string URL_logo { get; set; }
        public string id_texto_inicio { get; set; }
        public string id_texto_inicio_instrucciones { get; set; }
        /// <summary>
        /// The four horario_ values are nullable TimeSpan, so an unset time is null rather than
        /// TimeSpan.Zero.
        /// </summary>
        public Nullable<System.TimeSpan> horario_entrada { get; set; }
        public Nullable<System.TimeSpan> horario_salida { get; set; }
        public Nullable<System.TimeSpan> horario_i_salida { get; set; }
        public Nullable<System.TimeSpan> horario_i_entrada { get; set; }
        /// <summary>
        /// dia_ini_sem and dia_fin_sem are nullable ints with no range check in this class.
        /// </summary>
        public Nullable<int> dia_ini_sem { get; set; }
        public Nullable<int> dia_fin_sem { get; set; }
        public string telefono { get; set; }
        public byte[] logo { get; set; }
        public string url_pagina_empresa { get; set; }
        public Nullable<int> id_estructura_negocio { get; set; }
        /// <summary>
        /// Configuracion_Correo, Ciudad and EmpresaTextosInteractive are single references; the
        /// remaining navigation properties are collections.
        /// </summary>
        public virtual Configuracion_Correo Configuracion_Correo { get; set; }
        /// <summary>
        /// Collections start null, so a call such as Contratos.Add throws NullReferenceException
        /// until a collection has been assigned.
        /// </summary>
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
