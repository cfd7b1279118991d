/*
 * Summarizes one of a person's processes: the job position and register date, and the
 * psychometric, competence and interview yields with their hex colors. It also keeps the color
 * bands the colors can be chosen from, the test counts and progress, whether the process is solid,
 * and the tests themselves.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class PersonHistoric
    {
        public long PersonProcessId { get; set; }

        public int OrgLevelId { get; set; }
        public int JobPositionId { get; set; }
        public string JobPosition { get; set; }
        public DateTime DateRegister { get; set; }

        public double YieldPSI { get; set; }
        public double YieldCOMP { get; set; }
        public double YieldInterview { get; set; }

        // Color HEX PSICOMETRICA
        public string ColorPSI { get; set; }
        // Color HEX COMPETENCIA
        public string ColorCOMP { get; set; }
        // Color HEX ENTERVISTA
        public string ColorInterview { get; set; }

        /// <summary>
        /// Psychometric and competence bands are kept as separate lists, each made of ConfigColor
        /// limits and colors.
        /// </summary>
        public List<ConfigColor> ColorsPSI { get; set; } 

        public List<ConfigColor> ColorsCOMP { get; set; } 

        public int TestsAssigned { get; set; }

        public int TestsCompleted { get; set; }

        /// <summary>
        /// TestsProgress is a stored value that is set separately, not computed here from
        /// TestsAssigned and TestsCompleted.
        /// </summary>
        public double TestsProgress { get; set; }

        public bool IsSolid { get; set; }

        public List<PersonProcessTest> Tests { get; set; }
    }
}
