using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;
using System;

namespace DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel
{
    /// <summary>
    /// Clase que nos permite crear la entidad de Test para su despliegue.
    /// </summary>
    #region TestQuestionniare
    public class TestQuestionaireViewModel
    {
        /// <summary>
        /// Indica que el resultado se encriptara o no.
        /// </summary>
        public bool Encrypt;
        /// <summary>
        /// Indica si el test ya esta iniciado y tiene que continuar.
        /// </summary>
        public bool ExitUnfinished;
        /// <summary>
        /// Indica si esta activo o no.
        /// </summary>
        public bool Active;
        /// <summary>
        /// Indica si ya abra terminado el test, dara como resultado de lectura solamente.
        /// </summary>
        public bool Completed;
        /// <summary>
        /// Indica si se calculara el resultado tipo
        /// </summary>
        public bool Calculated;
        /// <summary>
        /// Id del Lenguaje
        /// </summary>
        public int LanguageId;
        /// <summary>
        /// Id del cuestionario
        /// </summary>
        public int QuestionaireId;
        /// <summary>
        /// Tiempo de autoguardado en segundos
        /// </summary>
        public int TimeAutoSave;
        /// <summary>
        /// Tiempo de manejo del test
        /// </summary>
        public int TimeManage;
        /// <summary>
        /// Tamaño de paquete
        /// </summary>
        public int GroupSize;
        /// <summary>
        /// Id del examen donde esta situdado
        /// </summary>
        public long ExamId;
        /// <summary>
        /// Name shown for the test.
        /// </summary>
        public string TestName;
        /// <summary>
        /// Abreveatura del test
        /// </summary>
        public string TestAbbreviation;
        /// <summary>
        /// Instrucciones del test
        /// </summary>
        public string TestInstructions;
        /// <summary>
        /// Seriese del test
        /// </summary>
        public TestQuestionaireSerieItem Set;
    }

    /// <summary>
    /// Item de cada serie 
    /// </summary>
    public class TestQuestionaireSerieItem
    {
        /// <summary>
        /// Series settings; LimitTime is a double, while TimeElapsed is an int.
        /// </summary>
        public bool AutoAdvance;
        public bool Recapture;
        public bool Regress;
        public bool ShowExample;
        public int Position;
        public int SectionId;
        public int GroupSize;
        public int TimeElapsed;
        public decimal LimitTime;
        public string Name;
        public string Instruction;
        public TestQuestionItem[] Questions;
        public CatalogItem[] Instructions;
        public CatalogItem[] Chars;
    }

    /// <summary>
    /// Pregunta
    /// </summary>
    public class TestQuestionItem
    {
        /// <summary>
        /// Id de la pregunta
        /// </summary>
        public int QuestionId;
        /// <summary>
        /// Id del alfabeto del que toma los caracteres la pregunta.
        /// </summary>
        public int CharsId;
        /// <summary>
        /// Maximum number of characters for the question.
        /// </summary>
        public int CharsMax;
        /// <summary>
        /// Id de la pregunta la cual contiene una instrucción.
        /// </summary>
        public int InstructionId;
        /// <summary>
        /// Posición.
        /// </summary>
        public int Position;
        /// <summary>
        /// Tipo de pregunta.
        /// </summary>
        public TypeQuestionEnum TypeQuestion;
        /// <summary>
        /// Items and AnswersSum are counts used when rendering and checking answers.
        /// </summary>
        public int Items;
        public int AnswersSum;
        /// <summary>
        /// Texto que contiene 
        /// </summary>
        public string Name;
        public string ImageName;
        public bool ShowAnswers;
        public bool Required;
        public bool Special;
        /// <summary>
        /// Respuestas de la pregunta
        /// </summary>
        public TestAnswerItem[] Answers;
        /// <summary>
        /// Answers that count as valid, with position and letter; may be empty for questions
        /// without a key.
        /// </summary>
        public TestAnswerValidItem[] AnswersValid;
        public CatalogItem[] AnswersDefault;
    }

    /// <summary>
    /// Objeto que contendra respuestas de la pregunta
    /// </summary>
    public class TestAnswerItem
    {
        /// <summary>
        /// Carries its question id again so an answer can be matched without its parent.
        /// </summary>
        public int QuestionId;
        public int AnswerId;
        public int Position;
        public string Name;
        public string Char;
        public bool Push;
    }

    /// <summary>
    /// Contendra positivas y de orden
    /// </summary>
    public class TestAnswerValidItem
    {
        /// <summary>
        /// Alpha is the letter form of the valid answer.
        /// </summary>
        public int AnswerId;
        public int Position;
        public string Alpha;
    }
        #endregion
}
