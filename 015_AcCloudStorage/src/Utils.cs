/*
 * Process-wide helpers: a one-time registry lookup choosing the production or staging server, and
 * the parts of a local HTTP loopback listener, namely finding a TCP port with no listener from
 * 52475 upward and starting an HttpListener on it.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace AcCloudStorage
{
    //Primary Or Legacy - From sample C++ Loopback.cpp file
    class Utils
    {
        private static readonly string RegistryServer = "CloudStorageServer";
        private static Server _server = Server.Production;
        /// <summary>
        /// Cleared by the first GetServer call, so the registry is read at most once and later
        /// calls return the cached _server.
        /// </summary>
        private static bool _first = true;

        internal enum Server
        {
            Production,
            Staging
        };

        const int startport = 52475;

        /// <summary>
        /// Reads the DWORD CloudStorageServer under the product root key in HKEY_LOCAL_MACHINE; 0
        /// gives Production and 1 Staging, while other numbers cast to unnamed enum values. A
        /// missing key, a missing or non-DWORD value, or any exception leaves Production.
        /// </summary>
        internal static Server GetServer()
        {
            if (_first)
            {
                _first = false;
                try
                {
                    string prodRootRegKey = HostApplicationServices.Current.UserRegistryProductRootKey;
                    using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(prodRootRegKey))
                    {
                        if(regKey != null)
                        {
                            object val = regKey.GetValue(RegistryServer, null);
                            if (val != null && regKey.GetValueKind(RegistryServer) == Microsoft.Win32.RegistryValueKind.DWord)
                            {
                                _server = (Server)val;
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
            return _server;
        }

        internal static bool isPortOpen(string host)
        {
            Regex rx = new Regex(@"\:(\d+)\/?$");
            MatchCollection matches = rx.Matches(host);
            if (matches.Count == 1)
            {
                return isPortOpen(Convert.ToInt32(matches[0].Groups[1].Value));
            }
            return isPortOpen(80);
        }

        /// <summary>
        /// True means free: no active TCP listener on this machine uses the port.
        /// </summary>
        internal static bool isPortOpen(int port)
        {
            IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] ipEndPoints = ipProperties.GetActiveTcpListeners();
            bool isAvailable = ipEndPoints.Any(tcp => tcp.Port == port);
            return !isAvailable;
        }

        internal static int StartPort { get { return startport; } }

        internal static string GetLoopbackEndpoint(string address, ref int port)
        {
            port = StartPort;
            while (!isPortOpen(port))
            {
                ++port;
            }

            string loopbackHost = string.Format("http://{0}:{1}/", address, port);

            return loopbackHost;
        }

        internal static HttpListener StartListener(string loopbackHost)
        {
            try
            {
                HttpListener httpListener = new HttpListener();
                httpListener.Prefixes.Add(loopbackHost);
                httpListener.Start();
                return httpListener;
            }
            catch (HttpListenerException hEx) when (hEx.ErrorCode == 5/* ERROR_ACCESS_DENIED */)
            {
                HttpListener httpListener = new HttpListener();
                httpListener.Prefixes.Add(loopbackHost.Replace(IPAddress.Loopback.ToString(), "localhost"));
                httpListener.Start();
                return httpListener;
            }
        }    
    }
}
