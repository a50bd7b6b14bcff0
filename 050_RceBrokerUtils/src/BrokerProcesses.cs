/*
 * Two BrokerProcess subclasses each pass a command label and a file path to the base constructor,
 * do nothing in OnStarting and return BrokerResult.Empty from OnExit, so callers see neither a
 * result nor an error from them.
 */
using System;
using System.IO;
using System.ServiceModel;
using Diag = System.Diagnostics;

namespace RceBrokerUtils
{
    /// <summary>Process which writes version information to an XML file</summary>
    public class BrokerVersionProcess : BrokerProcess
    {
        /// <summary>
        /// Kept separately so OnExit can check the file after the run.
        /// </summary>
        private string _xmlFile;

        public BrokerVersionProcess(string xmlFile)
          : base("Version", xmlFile)
        {
          _xmlFile = xmlFile;
        }

        public override void OnStarting()
        {
        }

        public override BrokerResult OnExit(ErrorCollection errors)
        {
          // If the file is missing, txt is null and File.ReadAllText is not called, so no
          // exception is thrown.
          var txt = File.Exists(_xmlFile) ? File.ReadAllText(_xmlFile) : null;

          if (txt != null)
          {
          }

          return BrokerResult.Empty;
        }

    }

    /// <summary>Process which sends the close command for a file</summary>
    public class BrokerCloseProcess : BrokerProcess
    {

        public BrokerCloseProcess(string fileName)
          : base("CLOSE", fileName)
        {
        }

        public override void OnStarting()
        {
        }

        public override BrokerResult OnExit(ErrorCollection errors)
        {
          return BrokerResult.Empty;
        }

    }

}
