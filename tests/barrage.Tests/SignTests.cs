/*
 * Checks FenteVanSign.getSig as the MD5 hex of text followed by key, its fallback to
 * app_secret_key for an empty or null key, and that GiftRecordRequest signs its key-sorted fields
 * cut to 50 characters. The assembly attribute turns off parallel runs, since test classes share
 * static login state.
 */
using System.Linq;
using barrage.giftRecord;
using barrage.model;
using renrensign;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace barrage.Tests
{
    public class SignTests
    {
        [Fact]
        public void GetSigIsTheHexMd5OfTextAndKey()
        {
            // printf %s 'a=1k' | md5sum
            Assert.Equal("5d556d13ab424b169b8d899f230413fe", FenteVanSign.getSig("a=1", "k"));
        }

        [Fact]
        public void EmptyOrNullKeyFallsBackToTheAppSecret()
        {
            var expected = FenteVanSign.getSig("a=1", FenteVanSign.app_secret_key);
            Assert.Equal(expected, FenteVanSign.getSig("a=1", ""));
            Assert.Equal(expected, FenteVanSign.getSig("a=1", null));
        }

        [Fact]
        public void RequestIsSignedOverItsSortedFieldsCutTo50Characters()
        {
            LoginUserInfo.user_secret_key = "secret";
            var fields = new GiftRecordRequest().getPostParams();
            var sig = fields["sig"];
            // sig is removed so the text is rebuilt from exactly the fields that were signed.
            fields.Remove("sig");

            // A client_info longer than 50 characters makes the cut matter.
            Assert.True(fields["client_info"].ToString().Length > 50);
            var text = string.Concat(fields.Select(f =>
                f.Key + "=" + new string(f.Value.ToString().Take(50).ToArray())));
            Assert.Equal(FenteVanSign.getSig(text, "secret"), sig);
        }
    }
}
