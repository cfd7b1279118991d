/*
 * An exception with its own Code and Description; neither sets the base Message.
 */
using System;


namespace DORBETRA.Elrerio.Model.WebServices
{
    public class MibelixWSException : Exception
    {
        public int Code { get; set; }
        public string Description { get; set; }
    }
}
