/*
 * Carries an identifier, a date, a name and a decimal value as public fields.
 */
using System;

namespace DORBETRA.Elrerio.GestionInteractive.Classes
{
    public class PersonCompCSV
    {
        public string Identificator;
        public DateTime Date;
        public string Name;
        public decimal Value;
    }
}
