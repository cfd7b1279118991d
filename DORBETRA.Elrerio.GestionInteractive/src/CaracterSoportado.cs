/*
 * Entity row of supported characters under an id; GetTestSetAnswersByQuestions copies caracteres
 * into each answer's Char.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class CaracterSoportado
    {
        public int id_caracter_soportado { get; set; }
        public string caracteres { get; set; }
    }
}
