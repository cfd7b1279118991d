using System.Data;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;


namespace DORBETRA.Olympus.Presenters.Interactive
{
    /// <summary>
    /// Presenter that loads the square figure values for a question.
    /// </summary>
    public class CompleteSquareControlPresenter
    {
        ICompleteSquareControl _objSquareView;
        ModelPsychometric objModel;

        public CompleteSquareControlPresenter(ICompleteSquareControl view)
        {
            _objSquareView = view;
            objModel = new ModelPsychometric();
        }
        /// <summary>
        /// Without a view, only SetItems(int) can be used; Initialize and SetItems() would fail on
        /// the null view.
        /// </summary>
        public CompleteSquareControlPresenter()
        {
            objModel = new ModelPsychometric();
        }
        public void Initialize()
        {
            if (!_objSquareView.PageIsPostBack)
                SetItems();            
        }

        public void SetItems()
        {
            //obtener los valores de las figuras dependiendo del id de la pregunta
            DataTable dtblData = objModel.GetSquareValues(_objSquareView.QuestionID);
            _objSquareView.TableBind(dtblData);
        }
        public DataTable SetItems(int questionID)
        {
            //obtener los valores de las figuras dependiendo del id de la pregunta
            return objModel.GetSquareValues(questionID);

        }



    }
}
