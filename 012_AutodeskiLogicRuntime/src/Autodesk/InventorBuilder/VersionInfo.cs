using System.Resources;

namespace Autodesk.InventorBuilder
{
   /// <summary>
   /// Being `const`, these values are copied into calling code when it is compiled. A change here
   /// reaches callers only when they are rebuilt.
   /// </summary>
   internal static class VersionInfo
   {
      public const string AssemblyVersion = "27.0.13400.0000";
      /// <summary>
      /// Each name from here through the 2017 entry matches the first year of the range in its
      /// text. The end year is the same for all of them.
      /// </summary>
      public const string CopyRightFrom1996 = "Copyright © 1996-2022 Autodesk, Inc.";
      public const string CopyRightFrom1997 = "Copyright © 1997-2022 Autodesk, Inc.";
      public const string CopyRightFrom1998 = "Copyright © 1998-2022 Autodesk, Inc.";
      public const string CopyRightFrom1999 = "Copyright © 1999-2022 Autodesk, Inc.";
      public const string CopyRightFrom2000 = "Copyright © 2000-2022 Autodesk, Inc.";
      public const string CopyRightFrom2001 = "Copyright © 2001-2022 Autodesk, Inc.";
      public const string CopyRightFrom2002 = "Copyright © 2002-2022 Autodesk, Inc.";
      public const string CopyRightFrom2003 = "Copyright © 2003-2022 Autodesk, Inc.";
      public const string CopyRightFrom2004 = "Copyright © 2004-2022 Autodesk, Inc.";
      public const string CopyRightFrom2005 = "Copyright © 2005-2022 Autodesk, Inc.";
      public const string CopyRightFrom2006 = "Copyright © 2006-2022 Autodesk, Inc.";
      public const string CopyRightFrom2007 = "Copyright © 2007-2022 Autodesk, Inc.";
      public const string CopyRightFrom2008 = "Copyright © 2008-2022 Autodesk, Inc.";
      public const string CopyRightFrom2009 = "Copyright © 2009-2022 Autodesk, Inc.";
      public const string CopyRightFrom2010 = "Copyright © 2010-2022 Autodesk, Inc.";
      public const string CopyRightFrom2011 = "Copyright © 2011-2022 Autodesk, Inc.";
      public const string CopyRightFrom2012 = "Copyright © 2012-2022 Autodesk, Inc.";
      public const string CopyRightFrom2013 = "Copyright © 2013-2022 Autodesk, Inc.";
      public const string CopyRightFrom2014 = "Copyright © 2014-2022 Autodesk, Inc.";
      public const string CopyRightFrom2015 = "Copyright © 2015-2022 Autodesk, Inc.";
      public const string CopyRightFrom2016 = "Copyright © 2016-2022 Autodesk, Inc.";
      public const string CopyRightFrom2017 = "Copyright © 2017-2022 Autodesk, Inc.";
      /// <summary>
      /// This constant and the next three hold the same single-year notice instead of a from-to
      /// range. Their text therefore does not begin with the year in their names.
      /// </summary>
      public const string CopyRightFrom2018 = "Copyright © 2022 Autodesk, Inc.";
      public const string CopyRightFrom2019 = "Copyright © 2022 Autodesk, Inc.";
      public const string CopyRightFrom2020 = "Copyright © 2022 Autodesk, Inc.";
      public const string CopyRightFrom2021 = "Copyright © 2022 Autodesk, Inc.";
   }
}
