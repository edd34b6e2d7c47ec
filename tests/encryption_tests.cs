/*
 * Checks the helper behind saved passwords. Encrypt gives lowercase hex that Decrypt turns back,
 * non-ASCII included; md5 gives lowercase hex; and Decrypt throws on text that Encrypt did not
 * make.
 */
using System;
using NUnit.Framework;

namespace tests
{
    // the rules of srv.EncryptionHelper that the saved passwords and the cloud login rest on
    [TestFixture]
    public class encryption_tests
    {
        [Test]
        public void encrypt_then_decrypt_gives_the_password_back()
        {
            string sealed_text = srv.EncryptionHelper.Encrypt("s3cret=ü");
            StringAssert.IsMatch("^[0-9a-f]+$", sealed_text);
            Assert.AreEqual("s3cret=ü", srv.EncryptionHelper.Decrypt(sealed_text));
        }

        [Test]
        public void md5_is_lowercase_hex()
        {
            Assert.AreEqual("5eb65d433a752f20d1da4eb86c784c8a", srv.EncryptionHelper.md5("secret"));
        }

        [Test]
        public void decrypt_refuses_text_it_did_not_make()
        {
            string sealed_text = srv.EncryptionHelper.Encrypt("secret");
            // Swaps the first character between 0 and 1, so exactly one hex digit changes.
            string tampered = (sealed_text[0] == '0' ? "1" : "0") + sealed_text.Substring(1);
            Assert.Catch(() => srv.EncryptionHelper.Decrypt("plain text"));
            Assert.Catch(() => srv.EncryptionHelper.Decrypt("c2VjcmV0"));
            Assert.Catch(() => srv.EncryptionHelper.Decrypt(tampered));
        }
    }
}
