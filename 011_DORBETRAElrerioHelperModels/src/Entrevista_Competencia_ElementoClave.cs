namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Entrevista_Competencia_ElementoClave
    {

    }
}
