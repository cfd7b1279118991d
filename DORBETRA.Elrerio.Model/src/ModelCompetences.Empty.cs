using System.Data.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelCompetences : ModelBase
    {
    }
}
