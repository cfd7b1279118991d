using System;

namespace DORBETRA.Elrerio.Utility
{
    /// <summary>
    /// Clase Helper para la captura de excepciones.
    /// </summary>
    public sealed class ExceptionUtility
    {
        /// <summary>
        /// Parsea una excepción.
        /// </summary>
        /// <param name="ex">Excepción.</param>
        /// <returns></returns>
        /// <example>
        /// catch (System.Exception ex)
        ///{
        ///    Console.WriteLine(exceptionUtility.GetMessage(ex));
        ///}
        /// </example>
        public static string GetMessage(Exception ex)
        {
            // Follows the InnerException chain down to the innermost exception and returns only
            // its message. Outer messages are dropped. ex must not be null.
            if (ex.InnerException != null)
                return GetMessage(ex.InnerException);
            else
                return ex.Message;
        }
    }
}
