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
            Assert.Equal(cipher, AES.Encrypt("Cloud"));
            Assert.Equal("Cloud", Encryption.Decrypt(cipher));
        }

        [Fact]
        public void DecryptFullName_decrypts_each_part_of_the_name()
        {
            var stored = Encryption.Encrypt("Ana") + " " + Encryption.Encrypt("Pérez");
            Assert.Equal("Ana Pérez", Encryption.DecryptFullName(stored));
        }

        [Fact]
        public void Decrypt_leaves_a_missing_setting_null()
        {
            Assert.Null(Encryption.Decrypt(null));
        }
    }
}
