namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Declares no properties, so its instances carry no values.
    /// </summary>
    public class Examen_Get_ByPersonID_SP_Result
    {

    }
}
