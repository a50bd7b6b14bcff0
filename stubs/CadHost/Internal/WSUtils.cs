// Stand-in for the host CAD program's web-services sign-in utilities: not the real host, no real sign-in.
// The session is signed in as the login user from the start (Login signs in again after a sign-out); the
// access token is an opaque value made for the session.
using System;

namespace Autodesk.AutoCAD.Internal
{
    public static class WSUtils
    {
        public enum Server
        {
            Production,
            Staging
        }

        private static string userName = Environment.UserName;
        private static readonly string token = Guid.NewGuid().ToString("N");

        public static bool IsLoggedIn() => userName != null;

        public static void Login() { userName = Environment.UserName; }

        public static void Logout() { userName = null; }

        public static string GetLoginUserName() => userName ?? "";

        /// <summary>The access token of the signed-in user for the scopes asked (empty when signed out).</summary>
        public static string GetO2tk(string scopes) => userName == null ? "" : token;

        /// <summary>The web-services environment the host is set to (Production here).</summary>
        public static Server GetServer() => Server.Production;
    }
}
