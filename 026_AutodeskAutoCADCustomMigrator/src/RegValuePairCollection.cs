using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Custom container for the registry object Profiles.
    /// </summary>
    internal class RegValuePairCollection : CollectionBase
    {
        /// <summary>
        /// Used to add a single object to the RegistryValuePairCollection.
        /// <example>
        /// RegistryValuePairCollection rvpCollection = new RegistryValuePairCollection();
        /// RegistryValuePair rvp = new RegistryValuePair("MyKey", @"C:\Documents and Settings\user\Application Data\AutoCAD\MyFile.log");
        /// rvpCollection.Add(rvp);
        /// </example>
        /// </summary>
        /// <param name="pair">An object of the type RegistryValuePair.</param>
        public void Add(RegValuePair pair)
        {
            List.Add(pair);
        }

        /// <summary>
        /// Used to remove an object from the RegistryValuePairCollection, based on its index.
        /// <example>
        /// RegistryValuePairCollection rvpCollection = new RegistryValuePairCollection();
        /// RegistryValuePair rvp = new RegistryValuePair("MyKey", @"C:\Documents and Settings\user\Application Data\AutoCAD\MyFile.log");
        /// rvpCollection.Add(rvp);
        /// // do some other code, which may been deleting or adding other objects to the collection
        /// rvpCollection.Remove(7);
        /// </example>
        /// </summary>
        /// <param name="index">The index of the object to delete from the Collection.</param>
        public void Remove(int index)
        {
            List.RemoveAt(index);
        }
        
        /// <summary>
        /// Used to remove an object from the RegistryValuePairCollection. This method uses the RegistryValuePair object as its parameter.
        /// <example>
        /// RegistryValuePairCollection rvpCollection = new RegistryValuePairCollection();
        /// RegistryValuePair rvp = new RegistryValuePair("MyKey", @"C:\Documents and Settings\user\Application Data\AutoCAD\MyFile.log");
        /// rvpCollection.Add(rvp);
        /// // do some other code, which may been deleting or adding other objects to the collection
        /// rvpCollection.Remove(rvp);
        /// </example>
        /// </summary>
        /// <param name="pair">An object of the RegistryValuePair.</param>
        public void Remove(RegValuePair pair)
        {
            // Removing a pair that is not in the list does nothing.
            if (List.Contains(pair))
            {
                List.Remove(pair);
            }
        }

        /// <summary>
        /// Used to view or modify objects in the RegistryValuePairCollection. The index of the object is used to find the object.
        /// <example>
        /// RegistryValuePairCollection rvpCollection = new RegistryValuePairCollection();
        /// RegistryValuePair rvp = new RegistryValuePair("MyKey", @"C:\Documents and Settings\user\Application Data\AutoCAD\MyFile.log");
        /// rvpCollection.Add(rvp);
        /// RegistryValuePair rvp1 = rvpCollection[0];
        /// RegistryValuePair rvp2 = new RegistryValuePair("MyNewKey", @"C:\MyFile.ini");
        /// rvpCollection[0] = rvp2;
        /// </example>
        /// </summary>
        public RegValuePair this[int index]
        {
            get
            {
                return (RegValuePair)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Used to insert an object in the RegistryValuePairCollection, based on its index.
        /// </summary>
        /// <param name="index">The index to place the object in the collection.</param>
        /// <param name="value">The new RegistryValuePair object.</param>
        public void Insert(int index, RegValuePair value)
        {
            List.Insert(index, value);
        }

        /// <summary>
        /// Used to find the index of an object in the RegistryValuePairCollection.
        /// </summary>
        /// <param name="value">The RegistyValuePair object to search for.</param>
        /// <returns>Returns the index for value, if found, otherwise -1.</returns>
        public int IndexOf(RegValuePair value)
        {
            return List.IndexOf(value);
        }

        /// <summary>
        /// Used to find a specific object based on its name property.
        /// </summary>
        /// <param name="name">The name property to find.</param>
        /// <returns>The RegistryValuePair object that contains the name property.</returns>
        public RegValuePair FindWithName(string name)
        {
            foreach (RegValuePair nxt in this.List)
            {
                // Names are matched without regard to case using the invariant culture, and the
                // first match is returned; null means no pair has that name.
                if (String.Compare(nxt.Name, name, true, CultureInfo.InvariantCulture) == 0)
                {
                    return nxt;
                }
            }
           return null;
        }
                 
        /// <summary>
        /// Used to determine if an object is contained in the RegistryValuePairCollection.
        /// <example>
        /// RegistryValuePairCollection rvpCollection = new RegistryValuePairCollection();
        /// RegistryValuePair rvp = new RegistryValuePair("MyKey", @"C:\Documents and Settings\user\Application Data\AutoCAD\MyFile.log");
        /// rvpCollection.Add(rvp);
        /// RegistryValuePair rvp1 = rvpCollection[0];
        /// Boolean retval = rvpCollection.Contains(rvp1);
        /// </example>
        /// </summary>
        /// <param name="value">The RegistryValuePair object to find.</param>
        /// <returns>Returns true if value is found in the RegistryValuePairCollection; otherwise, false.</returns>
        public bool Contains(RegValuePair value)
        {
            // If value is not of type registry value pair, this will return false.
            return List.Contains(value);
        }

        /// <summary>
        /// Used to perform a copying function of the RegistryValuePairCollection to an array, starting at particular index of the array.
        /// </summary>
        /// <param name="array">The one-dimensional array that is the destination of the elements copied from RegistryValuePairCollection. The Array must have zero-based indexing.</param>
        /// <param name="index">The zero-based index in array at which copying begins.</param>
        public void CopyTo(RegValuePair[] array, int index)
        {
            List.CopyTo(array, index);
        }
    }
}
