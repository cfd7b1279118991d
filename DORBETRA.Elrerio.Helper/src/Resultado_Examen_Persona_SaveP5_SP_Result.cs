/*
 * A result type that declares no members and so carries no data.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resultado_Examen_Persona_SaveP5_SP_Result
    {

    }
}
