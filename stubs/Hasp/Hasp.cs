// Stand-in for the HASP runtime (Aladdin.HASP), the library of a hardware licence key that no
// registry serves. Only the members the licence code calls; no key is attached here, so every
// call that needs the key answers HaspNotFound, as the runtime does on a machine without the key.
namespace Aladdin.HASP
{
    public enum HaspStatus
    {
        StatusOk = 0,
        HaspNotFound = 7
    }

    public enum HaspFileId
    {
        ReadWrite = 0xfff4
    }

    public struct HaspFeature
    {
        public HaspFeature(int feature) { Feature = feature; }

        public int Feature { get; }

        public static HaspFeature Default => new HaspFeature(0);

        public static HaspFeature FromFeature(int feature) => new HaspFeature(feature);
    }

    public class Hasp
    {
        public Hasp(HaspFeature feature) { Feature = feature; }

        public HaspFeature Feature { get; }

        public HaspStatus Login(string vendorCode) => HaspStatus.HaspNotFound;

        public HaspStatus Logout() => HaspStatus.HaspNotFound;

        public HaspStatus Encrypt(byte[] data) => HaspStatus.HaspNotFound;

        public HaspStatus Decrypt(byte[] data) => HaspStatus.HaspNotFound;

        public HaspFile GetFile(HaspFileId fileId) => new HaspFile();

        public static HaspStatus GetInfo(string scope, string format, string vendorCode, ref string info) => HaspStatus.HaspNotFound;
    }

    public class HaspFile
    {
        public int FilePos { get; set; }

        public HaspStatus Read(byte[] buffer, int offset, int length) => HaspStatus.HaspNotFound;

        public HaspStatus Write(byte[] buffer, int offset, int length) => HaspStatus.HaspNotFound;
    }
}
