/*
 * Defines the view contract for mobile banners: an id, three image byte arrays, a link, and a
 * method that binds the banner table.
 */
using System.Data;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IMovilBannersView : IBaseView
    {
        string  Id_banner { get; set; }
        /// <summary>
        /// Three separate byte arrays, so each banner image is set on its own.
        /// </summary>
        byte[] Banner { get; set; }
        byte[] BannerCH { get; set; }
        byte[] BannerSM { get; set; }
        string Link { get; set; }

        void BindBanners(DataTable dtBanners);
    }
}
