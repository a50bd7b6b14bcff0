/*
 * Reads a UTF-16 OneDrive settings file line by line and turns its libraryScope and libraryFolder
 * entries into LibraryScope and LibraryFolder objects, held in two dictionaries keyed by scope id.
 * Each line is matched as "key = value", and QuotedSplit breaks the value into space-separated
 * fields; a field's position alone decides which property it fills. A "library" key marks the
 * account as not business and stops parsing at once. Parse gives back null when the file is
 * missing or any step throws, so callers see either a complete result or nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace AcCloudStorage
{
    internal class OneDriveIniFile
    {
        /// <summary>
        /// Private so that instances come only from Parse; IsBusiness starts true and is cleared
        /// only when a "library" line is read.
        /// </summary>
        private OneDriveIniFile()
        {
            LibraryScopes = new Dictionary<string, LibraryScope>();
            LibraryFolders = new Dictionary<string, LibraryFolder>();
            IsBusiness = true;
        }

        /// <summary>
        /// Keyed by each scope's ScopeId, the second field of its libraryScope line.
        /// </summary>
        internal Dictionary<string, LibraryScope> LibraryScopes { get; set; }
        /// <summary>
        /// Keyed by each folder's ScopeId, the third field of its libraryFolder line;
        /// OneDriveService looks here first.
        /// </summary>
        internal Dictionary<string, LibraryFolder> LibraryFolders { get; set; }

        internal bool IsBusiness { get; set; }

        /// <summary>
        /// Returns null for a missing file or on any exception, such as a duplicate or null
        /// dictionary key from Add or a 32-character id that Guid.Parse rejects; the finally block
        /// closes the reader on every exit, including the early return for a "library" line.
        /// </summary>
        public static OneDriveIniFile Parse(string file)
        {
            TextReader tr = null;
            if (!File.Exists(file))
                return null;
            OneDriveIniFile ini_file = new OneDriveIniFile();
            try
            {
                tr = new StreamReader(file, Encoding.Unicode);
                // The spaces around "=" are required, so "key=value" is skipped; (.*) takes the
                // rest of the line, so each line yields at most one match.
                string pattern = @"(\w+)\s+=\s+(.*)";
                string s = tr.ReadLine();
                while (s != null)
                {
                    foreach (Match m in Regex.Matches(s, pattern))
                    {
                        string key = m.Groups[1].Value;
                        string value = m.Groups[2].Value;

                        switch (key)
                        {
                            // Ends parsing with IsBusiness false; scopes and folders read from
                            // earlier lines stay in the result.
                            case "library":
                                ini_file.IsBusiness = false;
                                return ini_file;

                            case "libraryScope":
                                // The count is the field's position; positions 2, 11 and 13 are
                                // read past without being stored.
                                int i = 0; // count
                                LibraryScope scope = new LibraryScope();
                                foreach (string element in QuotedSplit(value))
                                {
                                    switch (i++)
                                    {
                                        case 0:
                                            scope.PrimaryIndex = element;
                                            break;
                                        case 1:
                                            scope.ScopeId = element;
                                            // A ScopeId such as "abc+7" splits into two parts,
                                            // giving SecondaryIndex "7"; with no '+' or with more
                                            // than one, SecondaryIndex stays null.
                                            string[] id_string = element.Split('+');
                                            if (id_string.Count() == 2)
                                            {
                                                scope.SecondaryIndex = id_string[1];
                                            }
                                            break;
                                        case 3:
                                            scope.SiteName = element;
                                            break;
                                        case 4:
                                            scope.LibraryName = element;
                                            break;
                                        case 5:
                                            switch (element)
                                            {
                                                case "2":
                                                    scope.Type = LibraryScope.LibraryType.Primary;
                                                    break;
                                                case "3":
                                                    scope.Type = LibraryScope.LibraryType.UserFolder;
                                                    break;
                                                case "4":
                                                    scope.Type = LibraryScope.LibraryType.Team;
                                                    break;
                                                case "5":
                                                    scope.Type = LibraryScope.LibraryType.Sharepoint;
                                                    break;
                                                default:
                                                    scope.Type = LibraryScope.LibraryType.Unknown;
                                                    break;
                                            }
                                            break;
                                        case 6:
                                            scope.SiteUrl = element;
                                            break;
                                        case 7:
                                            scope.ConfiguredTenantId = element;
                                            break;
                                        case 8:
                                            // A 32-character value is reformatted by Guid into the
                                            // hyphenated 8-4-4-4-12 form; any other length is kept
                                            // as written.
                                            scope.SiteId = element.Length != 32 ? element : Guid.Parse(element).ToString();
                                            break;
                                        case 9:
                                            scope.WebId = element.Length != 32 ? element : Guid.Parse(element).ToString();
                                            break;
                                        case 10:
                                            scope.ListId = element.Length != 32 ? element : Guid.Parse(element).ToString();
                                            break;
                                        case 12:
                                            scope.LocalSyncFolder = element;
                                            break;
                                        case 14:
                                            scope.UnknownGuid = element;
                                            break;
                                    }
                                }
                                // Add throws on a repeated ScopeId, or a null one when the line
                                // has fewer than two fields, which makes Parse return null.
                                ini_file.LibraryScopes.Add(scope.ScopeId, scope);
                                break;

                            case "libraryFolder":
                                int j = 0; // count
                                LibraryFolder folder = new LibraryFolder();
                                foreach (string element in QuotedSplit(value))
                                {
                                    switch (j++)
                                    {
                                        case 0:
                                            folder.PrimaryIndex = element;
                                            break;
                                        case 1:
                                            folder.SecondaryIndex = element;
                                            break;
                                        case 2:
                                            folder.ScopeId = element;
                                            break;
                                        case 4:
                                            folder.LocalSyncFolder = element;
                                            break;
                                        case 6:
                                            folder.FolderName = element;
                                            break;
                                        case 7:
                                            folder.UnknownGuid = element;
                                            break;
                                    }
                                }
                                // Folders are keyed by their scope id, so two folders sharing one
                                // make Add throw and Parse return null.
                                ini_file.LibraryFolders.Add(folder.ScopeId, folder);
                                break;

                            // continue moves on to the next match, which ends this line since a
                            // line has at most one.
                            case "Subscription":
                                continue;

                            default:
                                continue;
                        }
                    }
                    s = tr.ReadLine();
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (tr != null) tr.Close();
            }
            return ini_file;
        }

        /// <summary>
        /// Splits s at every single space, treating double-quoted runs as part of one field with
        /// the quotes dropped unless bIncludeQuotes is true. Adjacent spaces yield empty fields,
        /// which still take up a position in Parse: 'a "b c"  d' gives "a", "b c", "", "d". Being
        /// an iterator, it does no work until enumerated.
        /// </summary>
        private static IEnumerable<string> QuotedSplit(string s, bool bIncludeQuotes = false)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int counter = 0; counter < s.Length; )
            {
                if (s[counter] == ' ')
                {
                    // we are at a space, yield the word we currently have
                    yield return sb.ToString();
                    sb.Clear();
                    counter++;
                }

                else if (s[counter] == '"')
                {
                    // This is the beginning of quoted string
                    if (bIncludeQuotes)
                        sb.Append(s[counter++]);
                    else
                        counter++;
                    // A quote may open mid-field, so 'ab"c d"e' becomes the one field "abc de"; an
                    // unclosed quote runs to the end of s and its text is still kept.
                    while ((counter < s.Length) && (s[counter] != '"'))
                    {
                        sb.Append(s[counter++]);
                    }
                    // if counter not as long as string we found a string that is properly terminated
                    if (counter < s.Length)
                    {
                        if (bIncludeQuotes)
                            sb.Append(s[counter++]);
                        else
                            counter++;
                    }
                }
                else
                {
                    sb.Append(s[counter++]);
                }
            }
            // A trailing empty field is not yielded, so "a " gives only "a".
            if (sb.Length > 0)
            {
                yield return sb.ToString();
            }
        }
    }
}
