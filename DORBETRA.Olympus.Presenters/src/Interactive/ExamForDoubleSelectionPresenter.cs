/*
 * Runs one section of a two-choice psychometric exam. LoadData, on the first request only, reads
 * the exam, section, questions and answer options and binds them to the view. SaveAnswers turns
 * the view's two selections per question into answer rows and stores them. Exam, section, test and
 * language IDs come from InteractiveBasePresenter, and when QuestionaryID is 10 every lookup is
 * called with true instead of false.
 */
using System;
using System.Data;
using MultiLanguage.Utils;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Presenters.Common;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.Interactive
{
	public class ExamForDoubleSelectionPresenter : InteractiveBasePresenter
	{
		IExamForDoubleSelectionView _objDoubleSelView;
		ModelPsychometric objModel;
		public ExamForDoubleSelectionPresenter(IExamForDoubleSelectionView view) : base(view)
		{
			this._objDoubleSelView = view;
			base.InteractiveAutoOpenTask = true;
			this.objModel = new ModelPsychometric();
		}
		public void InitializeView()
		{
			if (!base.ViewIsPostBack) this.LoadData();
		}
		private void LoadData()
		{
			DataTable dtExamInfo = this.objModel.GetExam(base.ExamID,base.PersonProcessID);//buscar el examen por id
			// If the exam is not found, or the section has no rows, nothing is bound or marked as
			// seen. The test counter and candidate name after the block are still set.
			if(dtExamInfo.Rows.Count > 0)
			{	
				DataTable dtSectionData;
				if (this._objDoubleSelView.QuestionaryID == 10) dtSectionData = this.objModel.GetQuestionarieSection(base.LanguageID,base.QuestionarieSectionID, true);
				else dtSectionData = this.objModel.GetQuestionarieSection(base.LanguageID, base.QuestionarieSectionID, false);
				//consulta que retorna todas las preguntas en el idioma especificado
				if(dtSectionData.Rows.Count > 0)
				{
					this._objDoubleSelView.TestShortInstructions = dtSectionData.Rows[0]["instrucciones_cortas_texto"].ToString();	
					// The minutes come from the base helper and feed both the numeric
					// SectionTimeMinutes and the localized TimeToWork text.
					decimal sectionMinutes = SectionMinutesOrTen(dtSectionData.Rows[0]);
					this._objDoubleSelView.SectionTimeMinutes = sectionMinutes;
					this._objDoubleSelView.TimeToWork = SectionTimeText(sectionMinutes, "Label.SectionTimeSec");
                    
					DataTable dtQuestions;
                    if (base.QuestionaryID == 10) dtQuestions = this.objModel.GetQuestionsListBySectionID(base.LanguageID,base.QuestionarieSectionID, true);
                    else dtQuestions = this.objModel.GetQuestionsListBySectionID(base.LanguageID, base.QuestionarieSectionID, false);
					// With no columnas_por_renglon value, the count is the number of questions
					// divided by six and truncated; for example, 20 questions give 3. Otherwise
					// the column is unboxed with an int cast, so it must hold an Int32.
					this._objDoubleSelView.RowsPerColumn=dtSectionData.Rows[0]["columnas_por_renglon"]==DBNull.Value ?(int)Math.Truncate(dtQuestions.Rows.Count / 6.0):(int)dtSectionData.Rows[0]["columnas_por_renglon"];
					DataTable dtAnswers;
					if (base.QuestionaryID == 10) dtAnswers = this.objModel.GetQuestionsAnswersBySectionID(base.LanguageID,base.QuestionarieSectionID, true);
                    else dtAnswers = this.objModel.GetQuestionsAnswersBySectionID(base.LanguageID,base.QuestionarieSectionID, false);

					DataRow[] drAnswers;
					if (dtAnswers.Rows.Count > 0)
					{
						// MaxAnswers is the number of option rows that share the first option
						// row's question ID, for example 4 when that question has four options. It
						// is left unchanged when there are no options.
						drAnswers = dtAnswers.Select("id_preguntas_prueba = " + dtAnswers.Rows[0]["id_preguntas_prueba"].ToString());
						this._objDoubleSelView.MaxAnswers = drAnswers.Length;
					}
					this._objDoubleSelView.NumberOfQuestions = dtQuestions.Rows.Count;
					//aqui manda llamar la funcion que las amarra
					this._objDoubleSelView.QuestionsAnswersBind(dtQuestions,dtAnswers);
					
					DataTable dtTest = this.objModel.GetTest(this.LanguageID,this.TestID, (base.QuestionaryID == 10));
					if(dtTest.Rows.Count>0) this._objDoubleSelView.PageTitle = dtTest.Rows[0]["descripcion"].ToString();
					//Se actualiza la seccion a true que ya fue vista
					this.objModel.SaveExamSection(base.ExamID, base.QuestionarieSectionID, true,-1 );
				}
			}
			this._objDoubleSelView.TestNofX	= string.Format(MultiLanguage.Utils.MultiLangUtils.GetString("Label.TestNofM"), this._objDoubleSelView.TestNumber, this._objDoubleSelView.NumberOfTest);
			this._objDoubleSelView.CandidateName = this._objDoubleSelView.CurrentIdentity.UserName;
		}

		public void SaveAnswers(bool autoSave)
		{
            DataTable dtQuestions;
            if (this.QuestionaryID == 10) dtQuestions = this.objModel.GetQuestionsListBySectionID(this.LanguageID, this.QuestionarieSectionID,true);
            else dtQuestions = this.objModel.GetQuestionsListBySectionID(this.LanguageID,this.QuestionarieSectionID,false);
            
            string[] values;
			int answerIDTemp;
			// The table for exam answer -1 provides the columns for the new rows. A row is created
			// for each choice, but it is added only when the view returns a positive answer ID.
			DataTable dtAnswers=this.objModel.GetExamAnswer(-1);
            DataRow drAnswer;
			foreach(DataRow drQuestion in dtQuestions.Rows)
			{
				//para Más
				drAnswer=dtAnswers.NewRow();
				drAnswer["id_examen_persona"]  =base.ExamID;
				drAnswer["id_preguntas_prueba"]=drQuestion["id_preguntas_prueba"];
				// Choice "1" is stored with resp_mas 1 and choice "2" with resp_mas 2. values[0]
				// is the answer ID, parsed with 0 as the fallback, so empty or non-numeric input
				// is skipped. values[1] is the letter, stored as is and converted by
				// GetValueFromLetter.
				values = this._objDoubleSelView.GetValueAnswer(drQuestion["posicionamiento"].ToString(),"1");
				answerIDTemp = ModelUtils.ParseInt(values[0],0); 
				if (answerIDTemp >0 )
				{
					drAnswer["id_respuestas_prueba"] =answerIDTemp;
					drAnswer["resp_alpha"]=values[1];
					drAnswer["resp_seleccion"]=ModelUtils.GetValueFromLetter(values[1]);
					drAnswer["resp_mas"]=(int)1;
					dtAnswers.Rows.Add(drAnswer);
				}
				//para Menos
				drAnswer=dtAnswers.NewRow();
				drAnswer["id_examen_persona"]  =base.ExamID;
				drAnswer["id_preguntas_prueba"]=drQuestion["id_preguntas_prueba"];
				values = this._objDoubleSelView.GetValueAnswer(drQuestion["posicionamiento"].ToString(),"2");
				answerIDTemp = ModelUtils.ParseInt(values[0],0); 
				if (answerIDTemp > 0)
				{
					drAnswer["id_respuestas_prueba"] =answerIDTemp;
					drAnswer["resp_alpha"]=values[1];
					drAnswer["resp_seleccion"]=ModelUtils.GetValueFromLetter(values[1]);
					drAnswer["resp_mas"]=(int)2;
					dtAnswers.Rows.Add(drAnswer);
				}
			}
			// Answer rows are sent only when at least one choice was made; the section time and
			// status updates below run either way.
			if(dtAnswers.Rows.Count>0)
                this.objModel.SaveAnswers3(dtAnswers);

			//Se actualiza la seccion a true que ya fue vista
			objModel.SaveExamSection(base.ExamID, base.QuestionarieSectionID, true, this._objDoubleSelView.TimeAnsweredSpent);
			//actualizar el estatus del examen
			if (!autoSave)
				base.InteractiveAutoOpenTask=!this.objModel.UpdateExamStatus(base.ExamID,base.TestID,base.QuestionarieSectionID,
					this._objDoubleSelView.PersonProcessID, true, this._objDoubleSelView.Has_Comp);
		}
	} 
}
