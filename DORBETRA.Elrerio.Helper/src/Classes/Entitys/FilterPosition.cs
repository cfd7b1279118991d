/*
 * Holds the criteria for listing job positions: a quick search text, position id, position and
 * level names, register and update dates, and the requesting user.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class FilterPosition
    {
        public string quicksearch { get; set; }
        public int PositionId { get; set; }
        public string PositionName { get; set; }
        public string LevelName { get; set; }

        public DateTime RegisterDate { get; set; }
        public DateTime UpdateDate { get; set; }

        public int userId { get; set; }
    }
}
