/*
 * Checks the utility's text cipher: Encrypt gives a cipher other than the text and equal to
 * AES.Encrypt's, Decrypt reverses it, and Decrypt passes plain text and null through unchanged.
 */
using DORBETRA.Elrerio.Utility;
using Xunit;

namespace Tests.Small
{
    public class EncryptionTests
    {
        [Fact]
        public void Encrypt_then_Decrypt_gives_the_text_back_and_the_same_cipher_each_time()
        {
            var cipher = Encryption.Encrypt("Cloud");
            Assert.NotEqual("Cloud", cipher);
            // A separate AES.Encrypt call gives the identical cipher, so the same text always
            // encrypts the same way here.
            Assert.Equal(cipher, AES.Encrypt("Cloud"));
            Assert.Equal("Cloud", Encryption.Decrypt(cipher));
        }

        [Fact]
        public void DecryptFullName_decrypts_each_part_of_the_name()
        {
            // Each name part is encrypted on its own and joined by a space.
            var stored = Encryption.Encrypt("Ana") + " " + Encryption.Encrypt("Pérez");
            Assert.Equal("Ana Pérez", Encryption.DecryptFullName(stored));
        }

        // A plain text whose length is valid base64 but no whole cipher block (a school level as the seed stores it).
        [Fact]
        public void Decrypt_gives_back_a_plain_text_of_base64_length()
        {
            Assert.Equal("Licenciatura", Encryption.Decrypt("Licenciatura"));
        }

        [Fact]
        public void Decrypt_leaves_a_missing_setting_null()
        {
            Assert.Null(Encryption.Decrypt(null));
        }
    }
}
