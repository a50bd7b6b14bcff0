#region using

using System;

#endregion 

namespace Autodesk.Aec
{
	///<summary>
	///Contains the version information for this module.<P>
	///The version is divided as:<br>
	///Module Version = Major.Minor.Point.Build
	///</summary>
    internal class AssemblyInformation
    {
        /// <summary>
        /// Version's first two parts must stay equal to ModuleMajor and ModuleMinor, here 6 and 7;
        /// change all three together.
        /// </summary>
        public const string             Version = "6.7.49.0";

        public const Int32              ModuleMajor = 6;
        public const Int32              ModuleMinor = 7;
        /// <summary>
        /// Host application version this module matches.
        /// </summary>
        public const string             AcadVersion = "18.2";

        public const string Copyright = "(C) Copyright Autodesk, Inc. 1998-2010. All rights reserved.";
     }
}
