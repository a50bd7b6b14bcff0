/*
 * Maps three-letter language codes, matched ignoring case, to numeric locale values, returning the
 * caller's default for any code not listed.
 */
using System;
using System.Collections.Generic;

namespace RceBrokerUtils
{
  /// <summary>  Language utilities. </summary>
  public static class LangUtils
  {

    /// <summary>
    /// ESP and SPA share one value, so the mapping cannot be reversed uniquely.
    /// </summary>
    private static readonly Dictionary<string, int> Locales = new Dictionary<string, int>
      (StringComparer.OrdinalIgnoreCase)
    {
      { "CHS", 0x0804 },
      { "CHT", 0x0404 },
      { "CSY", 0x0405 },
      { "DEU", 0x0407 },
      { "ENU", 0x0409 },
      { "ESP", 0x0C0A },
      { "SPA", 0x0C0A }, // alternative
      { "FRA", 0x040C },
      { "HUN", 0x040E },
      { "ITA", 0x0410 },
      { "JPN", 0x0411 },
      { "KOR", 0x0412 },
      { "PLK", 0x0415 },
      { "PTB", 0x0416 },
      { "RUS", 0x0419 },
      { "NLD", 0x0413 },
    };

    public static int CultureNameToLocale
      (string isoName, int defaultLocale)
    {
      // A null isoName makes TryGetValue throw ArgumentNullException instead of returning the
      // default.
      return Locales.TryGetValue(isoName, out var res)
        ? res
        : defaultLocale;
    }
  }
}
