/*
 * Defines one color band between a lower and an upper limit for an organizational level, with
 * background and font colors, a name and description, and a psychometric flag.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class ConfigColor
    {
        public bool IsPSI { get; set; }
        public int OrgLevelId { get; set; } 
        public int LimInf { get; set; }
        public int LimSup { get; set; } 
        public string BackGroundColor { get; set; } 
        public string FontColor { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
    }
}
