/*
 * Holds one segment's key, name and status, with a parameterless constructor for binding and a
 * three-argument one that fills all three fields. StatusId is an int although labeled "Activo", so
 * it shows as a number unless the view maps it to yes or no.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    /// <summary>
    /// Modelo de vista de segmentos 
    /// </summary>
    public class MV_SegmentDetail
    {
        public MV_SegmentDetail() { }
        public MV_SegmentDetail(int segmentid, string segment, int statusid)
        {
            this.SegmentId = segmentid;
            this.Segment = segment;
            this.StatusId = statusid;
        }

        public int SegmentId { get; set; }

        /// <summary>
        /// Segmento
        /// </summary>
        [DisplayName("Segmento")]
        public string Segment { get; set; }

        /// <summary>
        /// Estatus
        /// </summary>
        [DisplayName("Activo")]
        public int StatusId { get; set; }

    }
}
