/*
 * Shared text key that many catalog entities point to. Each Texto has a long id and a string
 * identificador, and the class keeps one inverse collection for each relationship that references
 * it. The constructor gives every collection an empty HashSet, so related rows can be added to a
 * new Texto before saving without null checks. Texto_idioma rows hold the strings for each
 * language, each with an id_texto and an id_idioma.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Texto
    {
        public Texto()
        {
            // Keep this list in step with the properties below; a collection added without a line
            // here stays null on new instances.
            this.FamiliaPsi = new HashSet<FamiliaPsi>();
            this.Carreras = new HashSet<Carreras>();
            this.Color_Detalle = new HashSet<Color_Detalle>();
            // Color_Detalle is listed four times because four separate relationships from
            // Color_Detalle reach Texto. The numeric suffix only tells them apart, so pick the one
            // that matches the intended column.
            this.Color_Detalle1 = new HashSet<Color_Detalle>();
            this.Color_Detalle2 = new HashSet<Color_Detalle>();
            this.Color_Detalle3 = new HashSet<Color_Detalle>();
            this.Descriptor_Competencia = new HashSet<Descriptor_Competencia>();
            this.Descriptor_Psicometricas = new HashSet<Descriptor_Psicometricas>();
            this.Empresa_Parametros_Empresa = new HashSet<Empresa_Parametros_Empresa>();
            this.Escolaridad = new HashSet<Escolaridad>();
            this.Estatus_Persona = new HashSet<Estatus_Persona>();
            this.Instruccion = new HashSet<Instruccion>();
            this.Interpretacion_Competencias = new HashSet<Interpretacion_Competencias>();
            // Interpretacion_Competencias1, Prueba1, Prueba2, Recomendacion_Desarrollo1 and
            // Var_Competencias1 follow the same pattern: each is a second or third relationship to
            // the same entity type.
            this.Interpretacion_Competencias1 = new HashSet<Interpretacion_Competencias>();
            this.Interpretaciones_Perfil_Cleaver = new HashSet<Interpretaciones_Perfil_Cleaver>();
            this.Interpretaciones_Raven = new HashSet<Interpretaciones_Raven>();
            this.Interpretaciones_WON = new HashSet<Interpretaciones_WON>();
            this.Nivel_Desarrollo = new HashSet<Nivel_Desarrollo>();
            this.Preguntas_prueba = new HashSet<Preguntas_prueba>();
            this.Prueba = new HashSet<Prueba>();
            this.Prueba1 = new HashSet<Prueba>();
            this.Prueba2 = new HashSet<Prueba>();
            this.Puesto = new HashSet<Puesto>();
            this.Rangos_Interpretaciones_MMPI = new HashSet<Rangos_Interpretaciones_MMPI>();
            this.Rangos_percentil = new HashSet<Rangos_percentil>();
            this.Rangos_Prueba = new HashSet<Rangos_Prueba>();
            this.Recomendacion_Desarrollo = new HashSet<Recomendacion_Desarrollo>();
            this.Recomendacion_Desarrollo1 = new HashSet<Recomendacion_Desarrollo>();
            this.Var_Competencias = new HashSet<Var_Competencias>();
            this.Var_Competencias1 = new HashSet<Var_Competencias>();
        }
    
        /// <summary>
        /// id_texto is a long, so keys that refer to it must be long too, as Texto_idioma.id_texto
        /// is.
        /// </summary>
        public long id_texto { get; set; }
        /// <summary>
        /// identificador is a string label kept beside the numeric key; nothing in this class makes
        /// it unique.
        /// </summary>
        public string identificador { get; set; }
    
        /// <summary>
        /// virtual lets Entity Framework replace these collections with lazy-loading proxies, so
        /// reading one on a tracked instance may query the database.
        /// </summary>
        public virtual ICollection<FamiliaPsi> FamiliaPsi { get; set; }
        public virtual ICollection<Carreras> Carreras { get; set; }
        public virtual ICollection<Color_Detalle> Color_Detalle { get; set; }
        public virtual ICollection<Color_Detalle> Color_Detalle1 { get; set; }
        public virtual ICollection<Color_Detalle> Color_Detalle2 { get; set; }
        public virtual ICollection<Color_Detalle> Color_Detalle3 { get; set; }
        public virtual ICollection<Descriptor_Competencia> Descriptor_Competencia { get; set; }
        public virtual ICollection<Descriptor_Psicometricas> Descriptor_Psicometricas { get; set; }
        public virtual ICollection<Empresa_Parametros_Empresa> Empresa_Parametros_Empresa { get; set; }
        public virtual ICollection<Escolaridad> Escolaridad { get; set; }
        public virtual ICollection<Estatus_Persona> Estatus_Persona { get; set; }
        public virtual ICollection<Instruccion> Instruccion { get; set; }
        public virtual ICollection<Interpretacion_Competencias> Interpretacion_Competencias { get; set; }
        public virtual ICollection<Interpretacion_Competencias> Interpretacion_Competencias1 { get; set; }
        public virtual ICollection<Interpretaciones_Perfil_Cleaver> Interpretaciones_Perfil_Cleaver { get; set; }
        public virtual ICollection<Interpretaciones_Raven> Interpretaciones_Raven { get; set; }
        public virtual ICollection<Interpretaciones_WON> Interpretaciones_WON { get; set; }
        public virtual ICollection<Nivel_Desarrollo> Nivel_Desarrollo { get; set; }
        public virtual ICollection<Preguntas_prueba> Preguntas_prueba { get; set; }
        /// <summary>
        /// Prueba, Prueba1 and Prueba2 all hold Prueba rows; adding a test to the wrong one links
        /// it through a different relationship.
        /// </summary>
        public virtual ICollection<Prueba> Prueba { get; set; }
        public virtual ICollection<Prueba> Prueba1 { get; set; }
        public virtual ICollection<Prueba> Prueba2 { get; set; }
        public virtual ICollection<Puesto> Puesto { get; set; }
        public virtual ICollection<Rangos_Interpretaciones_MMPI> Rangos_Interpretaciones_MMPI { get; set; }
        public virtual ICollection<Rangos_percentil> Rangos_percentil { get; set; }
        public virtual ICollection<Rangos_Prueba> Rangos_Prueba { get; set; }
        public virtual ICollection<Recomendacion_Desarrollo> Recomendacion_Desarrollo { get; set; }
        public virtual ICollection<Recomendacion_Desarrollo> Recomendacion_Desarrollo1 { get; set; }
        public virtual ICollection<Var_Competencias> Var_Competencias { get; set; }
        public virtual ICollection<Var_Competencias> Var_Competencias1 { get; set; }
    }
}
