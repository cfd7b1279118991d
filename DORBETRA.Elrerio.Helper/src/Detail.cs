namespace DORBETRA.Elrerio.Helper.Models
{
    /// <summary>
    /// One row of a selection list: the item's id and its text.
    /// </summary>
    public class Detail
    {
        public int ItemId { get; set; }
        public string TextId { get; set; }
    }
}
