namespace DORBETRA.Olympus.Application.Administration
{
    public partial class Events
    {
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.Events ctrlEvents;
        protected global::AjaxControlToolkit.ModalPopupExtender mpeAddPerson;
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.AddPersonControl personalInformationControl;
    }
}
