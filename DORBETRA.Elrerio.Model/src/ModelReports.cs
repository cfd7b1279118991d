/*
 * Returns interpretation rows for one person's test within a process by handing the lookup to a
 * business component.
 */
using DORBETRA.Olympus.Model.BusinessLogic;
using System.Data;
using System.Web;


namespace DORBETRA.Elrerio.Model
{
    public partial class ModelReports : ModelBase
    {


        public DataTable GetInterpretacionesClever(int personProcessID, int personTestID, string culture)
        {
            // A new component is created on each call, and the culture is passed through getIdioma
            // first.
            return new InteractiveBusinessComponent().GetIntepretacionesClever(personProcessID, personTestID, getIdioma(culture));
        }


    }
}
