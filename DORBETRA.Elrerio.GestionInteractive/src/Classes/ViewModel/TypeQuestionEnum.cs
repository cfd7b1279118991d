namespace DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel
{
    /// <summary>
    /// Clase emunerable que nos permite establecer los tipos de preguntas 
    /// </summary>
    public enum TypeQuestionEnum
    {
       /// <summary>
       /// Tipo pregunta forzada
       /// </summary>
        Forced=1,
        /// <summary>
        /// Tipo pregunta con dos seleciones booleanas 
        /// </summary>
        TrueFalse=3,
        /// <summary>
        /// Tipo pregunta operaciones con respuestas numericas
        /// </summary>
        NumberCalculate=4,
        /// <summary>
        /// Tipo pregunta que contiene set de eleccion
        /// </summary>
        Sets=5,
        /// <summary>
        /// Tipo pregunta de respuestas multiples
        /// </summary>
        MultipleAnswers=6,
        /// <summary>
        /// Tipo pregunta abierta
        /// </summary>
        Open=7,
        /// <summary>
        /// Tipo pregunta equivalencia y opuesto
        /// </summary>
        EqualOpposite=9,
        /// <summary>
        /// Tipo pregunta si y no
        /// </summary>
        YesNo=10,
        /// <summary>
        /// Tipo pregunta eleccion multiple
        /// </summary>
        MultipleChoice=11,
        /// <summary>
        /// Tipo pregunta operaciones con respuestas numericas multiples
        /// </summary>
        MultipleNumberCalculate=12,
        /// <summary>
        /// Tipo pregunta de caracteres
        /// </summary>
        Character=13,
        /// <summary>
        /// Tipo pregunta de tiempo
        /// </summary>
        Time=14,
        /// <summary>
        /// Numbering has gaps, with 2 and 8 unused, so values match stored type ids; new types must
        /// not reuse a gap.
        /// </summary>
        CompleteBox=15,
        MultipleHierarchical=16,
        Sudoku=17,
        SerieBarsit=18,
        CronometriaMental=19,
        CD_Cuadro=20
    }
}
