namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class ProcessModel : BaseModel
    {
    }
}
