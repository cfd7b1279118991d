namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    /// <summary>
    /// Value of a yes/no company parameter, stored encrypted as its number.
    /// </summary>
    public enum ParamOptionEnum
    {
        C_False = 0,
        C_True = 1
    }
}
