using System;

namespace Autodesk.Aec.Ifc.Common
{
  /// <summary>
  /// Counting string.  Appends a count to passed in string, increments the count with each
  /// use of the operator ++.  Operator ++ returns 'this' incrementing string, so format will well 
  /// behave for loop count testing.  String ends in passed limits.  The lower limit start.  The target
  /// string '(' = "string(n)" is produced(not including quotes).  Where n is untreated count value from last return.  A self note, defining the operator ++
  /// in this context has some odd semantics, consider the pre/post fix increment operator overloads sementics
  /// to avoid using too exotic first, last positions.
  /// </summary>
  public class IncrementingString
  {
    /// <summary>
    /// Bit flags, so styles combine with OR; kDefault keeps the root, parentheses and space.
    /// </summary>
    public enum enFormatStyle
      {
      kDefault = 0,
      kExcludeRoot = 1,
        kExcludeParens = 2,
        kExcludeSpace = 4,
      };

    private string m_strThis;
    private string m_strRoot;
    private uint m_lower;
    private uint m_upper;
    private uint m_count;
    private enFormatStyle m_format;
    private bool m_bOnRoot;

    /// <summary>
    /// Static helper that does not touch instance state; Format(3) gives "(3)".
    /// </summary>
    public static string Format(int nCount)
          {
      return string.Format("({0})", nCount);
    }

    /// <summary>
    /// Constuctor.
    /// </summary>
    /// <param name="limiting string"> passed in string.
    /// <parame name="format"> controls the output format.
    /// <param name="lower">First valid value, inclusive.
    /// <param name="upper">>Last valid value, inclusive.
    public IncrementingString(string stringSrc, enFormatStyle format, uint lower, uint upper)
    {
      m_strThis = stringSrc;
      m_strRoot = stringSrc;
      m_lower = lower;
      m_upper = upper;
      m_count = lower;
      m_format = format;
      // True unless kExcludeRoot is set, so the first ++ yields the bare root before any number.
      m_bOnRoot = (0 >= (int) (m_format & enFormatStyle.kExcludeRoot));

      Initialize();
    }

    /// <summary>
    /// Constuctor.
    /// </summary>
    /// <param name="limiting string"> passed in string.
    public IncrementingString(string stringSrc)
    {
      m_strThis = stringSrc;
      m_strRoot = stringSrc;
      // Numbering starts at 2, so "Wall" is followed by "Wall (2)", "Wall (3)" and so on.
      m_lower = 2;
      m_upper = uint.MaxValue;
      m_count = m_lower;
      m_format = enFormatStyle.kDefault;
      m_bOnRoot = (0 >= (int) (m_format & enFormatStyle.kExcludeRoot));

      Initialize();
    }

    public uint LowerLimit { get { return m_lower;} }
    public uint UpperLimit { get { return m_upper;} }

    public string Root { get { return m_strRoot; } }
    public bool IncludeRoot { get { return (0 == (m_format & enFormatStyle.kExcludeRoot)); } }
    public bool HasParentheses { get { return (0 == (m_format & enFormatStyle.kExcludeParens)); } }
    public bool HasSpace { get { return (0 == (m_format & enFormatStyle.kExcludeSpace)); } }
    public enFormatStyle enFormat { get { return m_format; } } 

    override
    public string ToString()
    {
      return m_strThis;
    }

    /// <summary>
    /// The first use of ++ produces the root string by itself.   ++ Increments the count
    /// until upper limit his hit, and then stops.
    /// </summary>
    /// <param name="incString"> An Incrementing Sting may be used in the form  
    /// for( myIncString =  begin.  An infinite loop results if myIncString.AtEnd() never goes true.</param>
    /// <returns></returns>
    public static IncrementingString  operator ++ (IncrementingString incString)
    {
      // The first ++ only leaves the root and keeps the count at the lower limit, so "Wall" is
      // followed by "Wall (2)" with a lower limit of 2.
      if(incString.m_bOnRoot)
      {
        incString.m_bOnRoot = false;
        incString.Format();
        return incString;
      }

      // The count stops at the upper limit; more increments leave the string unchanged rather than
      // wrapping.
      if( incString.m_count < incString.m_upper)
      {
        incString.m_count++;
        incString.Format();
      }

      return incString;
    }

    public bool AtEnd()
    {
      // True once the count reaches the upper limit, even while the root is still showing if lower
      // equals upper.
      return (m_count == m_upper);

    }

    /// <summary>
    /// Resets this incrementing string back to the beginning, as if it was just created.
    public void reset()
    {
      // Reads the format flags, so a reset after SetFormat follows the new kExcludeRoot setting.
      m_bOnRoot = IncludeRoot;
      m_count = m_lower;
      Format();
    }

    /// <summary>
    /// Resets this incrementing string back to the new range and format as well, as if it was just created.
    /// <param name="newLower">First valid value, inclusive.
    /// <param name="newUpper">>Last valid value, inclusive.
    /// <param name="string s"> controls the output format.

    public void SetLimits(uint newLower, uint newUpper, enFormatStyle format)
    {
      m_lower = newLower;
      m_upper = newUpper;
      m_format = format;
      m_count = m_lower;
      // m_bOnRoot is not recomputed here, so a changed kExcludeRoot flag takes effect only after
      // reset.
      Initialize();
    }

    /// <summary>
    /// Resets this incrementing string back to the new range, as if it was just created.
    /// <param name="newLower">First valid value, inclusive.
    /// <param name="newUpper">>Last valid value, inclusive.

    public void SetLimits(uint newLower, uint newUpper)
    {
      SetLimits(newLower, newUpper, m_format);
    }

    /// <summary>
    /// Resets this incrementing string back to the new format, as if it was just created.
    /// <param name="enFormatStyle s"> controls the output format.

    public void SetFormat(enFormatStyle format)
    {
      SetLimits(m_lower, m_upper, format);
    }

    // Non-public methods
    //

    /// <summary>
    /// Initialize this.
    /// </summary>
    private void Initialize()
    {
      // An inverted range collapses to the single value lower, so AtEnd is true from the start.
      if(m_upper < m_lower)
      {
        m_upper = m_lower;
      }

      Format();
    }

    private void Format()
    {
      if(m_bOnRoot)
      {
        m_strThis = m_strRoot;
      }
      else
      {
        if(HasParentheses)
        {
          // With the defaults, root "Door" and count 3 give "Door (3)"; kExcludeSpace gives
          // "Door(3)".
          m_strThis = string.Format("{0}{1}({2})",
            m_strRoot, HasSpace ? " " : "", m_count);
        }
        else
        {
        // Without parentheses, root "Door" and count 3 give "Door 3", or "Door3" when the space is
        // also excluded.
        m_strThis = string.Format("{0}{1}{2}",
            m_strRoot, HasSpace ? " " : "", m_count);
        }
      }
    }


  }
}
