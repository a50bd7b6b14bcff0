/*
 * Checks silent access-token lookup against a protected cache kept in the host's per-user registry
 * key. With nothing stored for the account id, the lookup is expected to yield an empty string.
 * The test then writes a JSON cache holding one account, a refresh token and a still-valid access
 * token, and expects that token's secret back. The registry value is named "OneDrive." plus the
 * same id later passed to GetAccessToken, so the write and the lookup must agree on that id.
 */
using System;
using System.Text;
using AcCloudStorage;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Xunit;

namespace Tests.P015
{
    public class TokenTests
    {
        [Fact]
        public void SilentSignInReadsTheProtectedCacheFromTheHostRegistry()
        {
            // No value exists yet for this account id, so the result is an empty string and not an
            // exception.
            Assert.Equal("", OneDriveService.GetAccessToken(true, "nobody.tenant"));

            // A cache with one account and a token that is still valid, as sign-in would have left it.
            string now = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(), later = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds().ToString();
            // Identity fields spliced into every entry, so the account, refresh token and access
            // token all name the same home account and environment.
            const string ids = "\"home_account_id\":\"uid.utid\",\"environment\":\"login.microsoftonline.com\"";
            // The access token's cached_at is now and its expires_on is one hour later, so it
            // counts as unexpired when it is read; IdToken and AppMetadata are left empty.
            var cache = "{\"Account\":{\"uid.utid-login.microsoftonline.com-utid\":{" + ids + ",\"realm\":\"utid\",\"local_account_id\":\"uid\",\"username\":\"user@contoso.test\",\"authority_type\":\"MSSTS\"}}," +
                "\"RefreshToken\":{\"uid.utid-login.microsoftonline.com-refreshtoken-<production-client-id>--\":{" + ids + ",\"client_id\":\"<production-client-id>\",\"secret\":\"rt\",\"credential_type\":\"RefreshToken\"}}," +
                "\"AccessToken\":{\"uid.utid-login.microsoftonline.com-accesstoken-<production-client-id>-utid-user.read user.readbasic.all files.read files.read.all\":{" + ids + ",\"client_id\":\"<production-client-id>\",\"secret\":\"made-by-the-test\",\"credential_type\":\"AccessToken\",\"realm\":\"utid\",\"target\":\"user.read User.ReadBasic.All files.read files.read.all\",\"cached_at\":\"" + now + "\",\"expires_on\":\"" + later + "\",\"extended_expires_on\":\"" + later + "\"}}," +
                "\"IdToken\":{},\"AppMetadata\":{}}";
            // The cache is stored as UTF-8 bytes passed through DataProtection.ProtectFromArray,
            // which the lookup has to reverse before it can parse the JSON.
            Registry.CurrentUser.CreateSubKey(HostApplicationServices.Current.UserRegistryProductRootKey + "\\WebServices\\Providers")
                .SetValue("OneDrive.uid.utid", DataProtection.ProtectFromArray(Encoding.UTF8.GetBytes(cache)));

            // The secret of the AccessToken entry comes back for the same id used in the value
            // name.
            Assert.Equal("made-by-the-test", OneDriveService.GetAccessToken(true, "uid.utid"));
        }
    }
}
