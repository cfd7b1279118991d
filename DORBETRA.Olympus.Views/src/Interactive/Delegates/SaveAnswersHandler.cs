namespace DORBETRA.Olympus.Views.Interactive.Delegates
{
	/// <summary>
	/// Delegado de guardado de respuestas
	/// </summary>
	/// <param name="isAutoSave"></param>
	public delegate void SaveAnswersHandler(bool isAutoSave);
}
