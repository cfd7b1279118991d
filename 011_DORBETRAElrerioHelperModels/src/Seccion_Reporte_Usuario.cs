namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Seccion_Reporte_Usuario
    {

    }
}
