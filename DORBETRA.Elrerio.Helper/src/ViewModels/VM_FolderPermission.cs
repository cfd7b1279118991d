/*
 * Describes a folder's privacy and its recruiters, the latter as one string.
 */
namespace DORBETRA.Elrerio.Helper.ViewModels
{
    public class VM_FolderPermission
    {
        public int FolderId { get; set; }
        public string FolderName { get; set; }
        public bool IsPrivate { get; set; }
        public string RecruiterStr { get; set; }
    }
}
