namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resultado_Lectura_Persona_Proceso
    {

    }
}
