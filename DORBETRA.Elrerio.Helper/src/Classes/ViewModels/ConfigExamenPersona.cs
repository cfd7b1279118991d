/*
 * Value-type exam settings for a person: copies are independent, and null fields mean unset.
 */
namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    public struct ConfigExamenPersona
    {
        public int TestID;
        public bool? InteractiveMode;
        public bool Active;
        public bool Retaked;
        public int? RetakedExamID;      
    }
}
