/*
 * Groups six typed report data sets (three dsEvaluateInterpretations and three dsCourses) so they
 * can be disposed together through IDisposable.
 */
using DORBETRA.Elrerio.Helper.CrystalReports.DataSets;

namespace DORBETRA.Elrerio.Helper.Models
{
	public class TalentManagementInfo : System.IDisposable  
	{
		public dsEvaluateInterpretations Requeriments { get; set; }
		public dsEvaluateInterpretations Interpretations { get; set; }
		public dsEvaluateInterpretations Recomendations { get; set; }
		public dsCourses Courses { get; set; }
		public dsCourses Programs { get; set; }
		public dsCourses TechnicalCources { get; set; }

		/// <summary>
		/// Disposes the six sets in declaration order. If any property is null, a
		/// NullReferenceException is thrown and the sets after it are not disposed.
		/// </summary>
		public void Dispose()
		{
			Requeriments.Dispose();
			Interpretations.Dispose();
			Recomendations.Dispose();
			Courses.Dispose();
			Programs.Dispose();
			TechnicalCources.Dispose();
		}
	}
}
