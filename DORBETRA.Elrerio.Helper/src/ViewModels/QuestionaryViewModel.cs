/*
 * Carries one question with its answer, text and psychometric key for a questionnaire view; the
 * empty constructor leaves every value null.
 */
using DORBETRA.Elrerio.Language;
using System.ComponentModel.DataAnnotations;
namespace DORBETRA.Elrerio.Helper.ViewModels
{
    public class QuestionaryViewModel
    {
        public int? QuestionId { get; set; }
        public int? AnswerId { get; set; }
        public string Text { get; set; }
        public int? PsicometricaId { get; set; }
        public QuestionaryViewModel()
        {
        }
    }
}
