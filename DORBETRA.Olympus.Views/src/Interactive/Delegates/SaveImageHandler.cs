/*
 * Callback that hands over an image as a byte array.
 */
namespace DORBETRA.Olympus.Views.Interactive.Delegates
{
    public delegate void SaveImageHandler(byte[] ObjImage);
}
