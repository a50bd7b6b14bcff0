namespace Autodesk.Aec
{
    using System;

    internal class AssemblyInformation
    {
        public const string Version = "6.5.49.0";

        /// <summary>
        /// ModuleMajor and ModuleMinor match the first two parts of Version, so update all three
        /// together.
        /// </summary>
        public const int ModuleMajor = 6;

        public const int ModuleMinor = 5;

        public const string AcadVersion = "18.1";

        public const string Copyright = "(C) Copyright Autodesk, Inc. 1998-2010. All rights reserved.";
    }
}
