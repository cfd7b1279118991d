/*
 * Enumeration naming two encryption kinds: AES with value 0 and ASCII with value 1.
 */
using System.Security.Cryptography;

namespace DORBETRA.Elrerio.Utility
{
    public enum EncryptType
    {
        AES = 0,
        ASCII = 1
    }
}
