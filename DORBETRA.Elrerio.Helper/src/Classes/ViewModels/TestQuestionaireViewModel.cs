namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    using DORBETRA.Elrerio.Helper.Classes.Capture;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Modelo de vista para TestQuestionaireViewModel.
    /// </summary>
    public class TestQuestionaireViewModel
    {
        /// <summary>
        /// Id del PersonSelectionProcess
        /// </summary>
        public int personProcessId;

        /// <summary>
        /// Identifica si el contenidos debe ser encryptado
        /// </summary>
        public bool Encrypt;

        /// <summary>
        /// Salir automáticamente a la siguiente serie/sección al terminar su tiempo
        /// </summary>
        public bool ExitUnfinished;

        /// <summary>
        /// El cuestionario puede actualizar a la siguiente serie/sección
        /// </summary>
        public bool Active;

        /// <summary>
        /// Identificador del test está completo (10)
        /// </summary>
        public bool Completed;

        /// <summary>
        /// Identificador del test está calificado
        /// </summary>
        public bool Calculated;

        /// <summary>
        /// Identifica el idioma de visaulización
        /// </summary>
        public int LanguageId;

        /// <summary>
        /// Identificador del test en curso
        /// </summary>
        public int QuestionaireId;

        /// <summary>
        /// Tiempo de guardado automático (milisegundos)
        /// </summary>
        public int TimeAutoSave;

        /// <summary>
        /// Tiempo máximo en que el cuestionario envia respuestas
        /// </summary>
        public int TimeManage;

        /// <summary>
        /// Tamaño de grupo
        /// </summary>
        public int GroupSize;

        /// <summary>
        /// Id del PsychometricExam_UserCapture
        /// </summary>
        public long ExamId;

        /// <summary>
        /// Nombre del Test
        /// </summary>
        public string TestName;

        /// <summary>
        /// Siglas del Test
        /// </summary>
        public string TestAbbreviation;

        /// <summary>
        /// Instrucciones
        /// </summary>
        public string TestInstructions;

        /// <summary>
        /// Identifica si el cuestionario es contestado por el candidato a través de "interfaceusertoken"
        /// </summary>
        public bool? isInteractive;

        /// <summary>
        /// Identifica item que se está presentando
        /// </summary>
        public TestQuestionaireSerieItem Set;

        /// <summary>
        /// Colección de series
        /// </summary>
        public List<TestQuestionaireSerieItem> Series;
    }

    /// <summary>
    /// TestQuestionaireSerieItem
    /// </summary>
    public class TestQuestionaireSerieItem
    {
        /// <summary>
        /// Avance automático
        /// </summary>
        public bool AutoAdvance;

        /// <summary>
        /// Recaptura
        /// </summary>
        public bool Recapture;

        /// <summary>
        /// Regressar
        /// </summary>
        public bool Regress;

        /// <summary>
        /// Mostrar ejemplo
        /// </summary>
        public bool ShowExample;

        /// <summary>
        /// Posición
        /// </summary>
        public int Position;

        /// <summary>
        /// Sección (testsQuestionsPapers)
        /// </summary>
        public int SectionId;

        /// <summary>
        /// Tamaño de Item
        /// </summary>
        public int GroupSize;

        /// <summary>
        /// TimeElapsed
        /// </summary>
        public int TimeElapsed;

        /// <summary>
        /// Tiempo límite
        /// </summary>
        public double LimitTime;

        /// <summary>
        /// Descripción
        /// </summary>
        public string Name;

        /// <summary>
        /// Instrucción
        /// </summary>
        public string Instruction;

        /// <summary>
        /// Preguntas
        /// </summary>
        public TestQuestionItem[] Questions;

        /// <summary>
        /// Instrucciones
        /// </summary>
        public CatalogItem[] Instructions;

        /// <summary>
        /// Catálogo de instrucciones por preguntas
        /// </summary>
        public CatalogItem[] Chars;

        /// <summary>
        /// Identifica la se está mostrando
        /// </summary>
        public bool Selected;
    }

    /// <summary>
    /// TestQuestionItem
    /// </summary>
    public class TestQuestionItem
    {
        /// <summary>
        /// QuestionId
        /// </summary>
        public int QuestionId;

        /// <summary>
        /// Carcteres
        /// </summary>
        public int CharsId;

        /// <summary>
        /// No enteros permitidos
        /// </summary>
        public int CharsMax;

        /// <summary>
        /// Id Instrucciones
        /// </summary>
        public int InstructionId;

        /// <summary>
        /// Posición
        /// </summary>
        public int Position;

        /// <summary>
        /// Total Respuestas
        /// </summary>
        public int Items;

        /// <summary>
        /// Suma de las respuestas del tipo numérico
        /// </summary>
        public int AnswersSum;

        /// <summary>
        /// Tipo de pregunta (1,2,3)
        /// </summary>
        public TypeQuestionEnum TypeQuestion;

        /// <summary>
        /// Nombre
        /// </summary>
        public string Name;

        /// <summary>
        /// Imagen de la reactivo
        /// </summary>
        public string ImageName;

        /// <summary>
        /// Muestra la posibles respuestas
        /// </summary>
        public bool ShowAnswers;

        /// <summary>
        /// Indica si la pregunta es obligatoria
        /// </summary>
        public bool Required;

        /// <summary>
        /// Indica si la pregunta es aleatoria
        /// </summary>
        public bool Special;

        /// <summary>
        /// Lista de posibles respuesta
        /// </summary>
        public TestAnswerItem[] Answers;

        /// <summary>
        /// Respuestas válidas para calificar
        /// </summary>
        public TestAnswerValidItem[] AnswersValid;

        /// <summary>
        /// Respuestas del usuario
        /// </summary>
        public CatalogItem[] AnswersDefault;

        /// <summary>
        /// Respuesta cuando es tipo1
        /// </summary>
        public string answerAlpha;

        /// <summary>
        /// Segunda Respuesta cuando es tipo 3 (Agua)
        /// </summary>
        public string answerAlpha2;

        /// <summary>
        /// Tercera Respuesta cuando es tipo 3 (Cárcel)
        /// </summary>
        public string answerAlpha3;

        /// <summary>
        /// Cuarta Respuesta cuando es tipo 3 (Tabla)
        /// </summary>
        public string answerAlpha4;

        /// <summary>
        /// 5
        /// </summary>
        public string answerAlpha5;

        /// <summary>
        /// 6
        /// </summary>
        public string answerAlpha6;
    }

    /// <summary>
    /// TestAnswerItem
    /// </summary>
    public class TestAnswerItem
    {
        /// <summary>
        /// Id de pregunta
        /// </summary>
        public int QuestionId;

        /// <summary>
        /// Id de respuesta
        /// </summary>
        public int AnswerId;

        /// <summary>
        /// Posición
        /// </summary>
        public int Position;

        /// <summary>
        /// Descripción
        /// </summary>
        public string Name;

        /// <summary>
        /// Carácter que identifica la respuesta
        /// </summary>
        public string Char;

        /// <summary>
        /// Identifica que la respuesta está ingresada
        /// </summary>
        public bool Push;
    }

    /// <summary>
    /// TestAnswerValidItem
    /// </summary>
    public class TestAnswerValidItem
    {
        /// <summary>
        /// Identificador de respuesta
        /// </summary>
        public int AnswerId;

        /// <summary>
        /// Posición
        /// </summary>
        public int Position;

        /// <summary>
        /// Respuesta
        /// </summary>
        public string Alpha;
    }

    /// <summary>
    /// Model to store answers alpha from testsquestionspapers 
    /// </summary>
    public class TestAnswersRespAlpha
    {
        /// <summary>
        /// Identifier from testsquestionspapers
        /// </summary>
        public int id_preguntas_prueba { get; set; }
        /// <summary>
        /// Identifier from testpapers 
        /// </summary>
        public int id_cuestionario { get; set; }
        /// <summary>
        /// Identifier for the type of questionaire, obtained from testquestiontype
        /// </summary>
        public int? id_tipo_pregunta { get; set; }
        /// <summary>
        /// Represents the position of the question
        /// </summary>
        public int? posicionamiento { get; set; }
        /// <summary>
        /// Identifier for testcampusstructure
        /// </summary>
        public int? id_seccion_cuestionario { get; set; }
        /// <summary>
        /// Alpha answer
        /// </summary>
        public string resp_alpha { get; set; }
        /// <summary>
        /// Numeric answer
        /// </summary>
        public decimal? resp_numero { get; set; }
        /// <summary>
        /// Selection answer
        /// </summary>
        public int? resp_seleccion { get; set; }
        /// <summary>
        /// Identifier for testanswerspapers
        /// </summary>
        public int? id_respuestas_prueba { get; set; }
        /// <summary>
        /// Secondary alpha response for diferent types of questions
        /// </summary>
        public string resp_alpha2 { get; set; }
        /// <summary>
        /// Secondary identifier for testanswerspapers
        /// </summary>
        public int? id_respuestas_prueba2 { get; set; }
    }
}
