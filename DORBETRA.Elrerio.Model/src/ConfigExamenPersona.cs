namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// How one test is given to a person process: the test, whether it is taken online
    /// (interactive), whether it is active, and whether an earlier exam is reused (retaken).
    /// </summary>
    public struct ConfigExamenPersona
    {
        public int TestID;
        public bool? InteractiveMode;
        public bool Active;
        public bool Retaked;
        public int? RetakedExamID;
    }
}
