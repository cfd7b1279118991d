namespace DORBETRA.Elrerio.Helper
{
    /// <summary>
    /// Kinds of linked documents (Documento_Vinculado) that carry external test results.
    /// </summary>
    public enum DocLinkedType
    {
        CENEVAL = 1,
        BUSINESS_MATH = 2
    }
}
