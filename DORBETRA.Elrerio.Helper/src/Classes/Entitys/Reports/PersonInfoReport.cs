namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    ///  Persona info for pdf report
    /// </summary>
    public class PersonInfoReport
    {
        /// <summary>
        /// Name of person
        /// </summary>
        public string nombre_persona { get; set; }
        /// <summary>
        /// First name person
        /// </summary>
        public string primer_nombre { get; set; }
        /// <summary>
        /// Second name
        /// </summary>
        public string segundo_nombre { get; set; }
        /// <summary>
        /// First last name
        /// </summary>
        public string apellido_paterno { get; set; }
        /// <summary>
        /// Second last name
        /// </summary>
        public string apellido_materno { get; set; }
        /// <summary>
        /// Birthday
        /// </summary>
        public string fecha_nacimiento { get; set; }
        /// <summary>
        /// Gender 
        /// </summary>
        public string sexo { get; set; }
        /// <summary>
        /// Age
        /// </summary>
        public string edad { get; set; }
        /// <summary>
        /// Scholarship
        /// </summary>
        public string escolaridad { get; set; }
        /// <summary>
        /// Institution
        /// </summary>
        public string institucion { get; set; }
        /// <summary>
        /// Bachelor
        /// </summary>
        public string carrera { get; set; }
        /// <summary>
        /// Last company
        /// </summary>
        public string ultima_empresa { get; set; }
        /// <summary>
        /// Last position
        /// </summary>
        public string ultimo_puesto { get; set; }
        /// <summary>
        /// Name of evaluation
        /// </summary>
        public string nombre_estudio { get; set; }
        /// <summary>
        /// Date applied
        /// </summary>
        public string fecha_aplicacion { get; set; }
        /// <summary>
        /// Date Answered
        /// </summary>
        public string fecha_contestado { get; set; }
        /// <summary>
        /// Job position aplied
        /// </summary>
        public string puesto { get; set; }
        /// <summary>
        /// Name of company aplied
        /// </summary>
        public string empresa_aplica { get; set; }
        /// <summary>
        /// Photo of person
        /// </summary>
        public byte[] fotografia { get; set; }
        /// <summary>
        /// Logo company
        /// </summary>
        public byte[] logo { get; set; }
        /// <summary>
        /// des of tests to eval person
        /// </summary>
        public string pruebas { get; set; }
        /// <summary>
        /// Average of vacancy
        /// </summary>
        public string rendimiento { get; set; }
        /// <summary>
        /// Exceded of vacancy
        /// </summary>
        public string excedente { get; set; }
        /// <summary>
        /// Name clasification
        /// </summary>
        public string clasificacion { get; set; }
        /// <summary>
        /// Rgb color clasification
        /// </summary>
        public string rgb { get; set; }
        /// <summary>
        /// Name color clasification
        /// </summary>
        public string color { get; set; }
        /// <summary>
        /// Promedio contratado
        /// </summary>
        public decimal? promedioContratado { get; set; }
        /// <summary>
        /// Promedio vacante
        /// </summary>
        public decimal? promedioVacante { get; set; }
        /// <summary>
        /// Is event
        /// </summary>
        public bool bit_evento { get; set; }
        /// <summary>
        /// Personal identifier
        /// </summary>
        public string identificador_personal { get; set; }
        /// <summary>
        /// Foraneaus identic
        /// </summary>
        public int F_K { get; set; }
        /// <summary>
        /// Kept as a plain int, so an unset value reads as 0 and cannot be told apart from a real
        /// zero.
        /// </summary>
        public int Afectacion { get; set; }
        /// <summary>
        /// Timer of person
        /// </summary>
        public int Tiempo { get; set; }
        /// <summary>
        /// timer decription
        /// </summary>
        public string LeyendaTiempo { get; set; }
        /// <summary>
        /// Basics saludables
        /// </summary>
        public string BasicasSaludables { get; set; }
        /// <summary>
        /// Invalidas tests.
        /// </summary>
        public string invalidas { get; set; }
        /// <summary>
        /// Interptetacion dle tiempo
        /// </summary>
        public string InterpretacionTiempo { get; set; }
        /// <summary>
        /// Eficiency of person
        /// </summary>
        public double eficiencia { get; set; }
        /// <summary>
        /// Agressiveness of person
        /// </summary>
        public int? agresividad { get; set; }
        /// <summary>
        /// Eb
        /// </summary>
        public int? EB { get; set; }
        /// <summary>
        /// Es
        /// </summary>
        public int? ES { get; set; }
        /// <summary>
        /// EC
        /// </summary>
        public int? EC { get; set; }
        /// <summary>
        /// CI
        /// </summary>
        public int? CI { get; set; }
        /// <summary>
        /// Name university
        /// </summary>
        public string nombre_universidad { get; set; }
        /// <summary>
        /// Receprtividad of person
        /// </summary>
        public int? receptividad { get; set; }
        /// <summary>
        /// Corrects answers
        /// </summary>
        public int? aciertos { get; set; }
        /// <summary>
        /// Wrong answers
        /// </summary>
        public int? errores { get; set; }
        /// <summary>
        /// Adjuste of exam
        /// </summary>
        public int? ajuste { get; set; }
        /// <summary>
        /// Organizational level
        /// </summary>
        public int? id_nivel_organizacional { get; set; }
        /// <summary>
        /// Show structured competences
        /// </summary>
        public bool showStructured { get; set; }
        /// <summary>
        /// Show talent competences
        /// </summary>
        public bool showTalent { get; set; }
        /// <summary>
        /// Basic comptenteces performance
        /// </summary>
        public decimal? rendimiento_basico { get; set; }
        /// <summary>
        /// B to show
        /// </summary>
        public string show_rendimiento_basico { get; set; }
    }
}
