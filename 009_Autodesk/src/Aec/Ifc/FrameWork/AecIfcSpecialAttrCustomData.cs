/*
 * Stores special attributes in two levels: a collection type maps to collections keyed by id, and
 * each collection maps attribute names to properties. AddAttribute creates any missing level and
 * then stores the property under its name. GetCollections and GetCollection only read and never
 * return null. Type and id lookups ignore case, while attribute names inside a collection are
 * case-sensitive, because that dictionary uses the default string comparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;

namespace Autodesk.Aec.Ifc.FrameWork
{
   public class AecIfcSpecialAttrCustomData : AecIfcCustomData
   {
      private Dictionary<String, Dictionary<String, AecIfcSpecialAttrDictionary>> m_attrCollection;

      public AecIfcSpecialAttrCustomData()
         : base(CustomCacheNodeType.SpecialAttributeData)
      {
         m_attrCollection = new System.Collections.Generic.Dictionary<String, System.Collections.Generic.Dictionary<String, AecIfcSpecialAttrDictionary>>(StringComparer.OrdinalIgnoreCase);
         GC.KeepAlive(this);
      }

      public IEnumerable<AecIfcSpecialAttrDictionary> GetCollections(String collectionType)
      {
         Dictionary<String, AecIfcSpecialAttrDictionary> typeCollection = null;
         // A null or empty type gives an empty sequence. A known type gives the inner dictionary's
         // Values, a live view that reflects later additions rather than a copy.
         if (String.IsNullOrEmpty(collectionType))
         {
            GC.KeepAlive(this);
            return Enumerable.Empty<AecIfcSpecialAttrDictionary>();
         }

         typeCollection = null;
         IEnumerable<AecIfcSpecialAttrDictionary> result;
         if (m_attrCollection.TryGetValue(collectionType, out typeCollection))
         {
            result = typeCollection.Values;
            GC.KeepAlive(this);
         }
         else
         {
            result = Enumerable.Empty<AecIfcSpecialAttrDictionary>();
            GC.KeepAlive(this);
         }

         return result;
      }

      public AecIfcSpecialAttrDictionary GetCollection(String collectionType, String collectionId)
      {
         Dictionary<String, AecIfcSpecialAttrDictionary> typeCollection = null;
         AecIfcSpecialAttrDictionary retVal = null;
         if (!String.IsNullOrEmpty(collectionType) && !String.IsNullOrEmpty(collectionId))
         {
            retVal = null;
            typeCollection = null;
            if (m_attrCollection.TryGetValue(collectionType, out typeCollection) && typeCollection.TryGetValue(collectionId, out retVal))
            {
               GC.KeepAlive(this);
               return retVal;
            }
         }

         // On a miss, or when either argument is null or empty, this returns a new empty
         // collection that is not stored here, so attributes added to it are not seen by later
         // lookups.
         GC.KeepAlive(this);
         return new AecIfcSpecialAttrDictionary(collectionType, collectionId, null);
      }

      public AecIfcCacheProperty GetAttribute(String collectionType, String attrName)
      {
         AecIfcCacheProperty retVal = null;
         if (!String.IsNullOrEmpty(collectionType) && !String.IsNullOrEmpty(attrName))
         {
            IEnumerator<AecIfcSpecialAttrDictionary> collIt;
            // Searches every collection of the given type and returns the first property found
            // under attrName in enumeration order. For example, if two collections of one type
            // both hold "Width", whichever is enumerated first wins.
            collIt = GetCollections(collectionType).GetEnumerator();

            try
            {
               while (collIt.MoveNext())
               {
                  AecIfcSpecialAttrDictionary curColl = collIt.Current;
                  retVal = null;
                  if (curColl.TryGetValue(attrName, out retVal))
                  {
                     GC.KeepAlive(this);
                     return retVal;
                  }
               }
            }
            finally
            {
               if (collIt != null)
               {
                  collIt.Dispose();
               }
            }
         }

         GC.KeepAlive(this);
         return null;
      }

      public void AddAttribute(String collectionType, String collectionId, String collectionName, AecIfcCacheProperty prop)
      {
         Dictionary<String, AecIfcSpecialAttrDictionary> typeCollection = null;
         AecIfcSpecialAttrDictionary collection = null;
         typeCollection = null;
         // A null collectionType or collectionId throws ArgumentNullException from the dictionary
         // lookup; matching ignores case, so "Pset" and "PSET" share one entry.
         if (false == m_attrCollection.TryGetValue(collectionType, out typeCollection))
         {
            typeCollection = new System.Collections.Generic.Dictionary<string, AecIfcSpecialAttrDictionary>(StringComparer.OrdinalIgnoreCase);
            m_attrCollection.Add(collectionType, typeCollection);
         }

         collection = null;
         if (false == typeCollection.TryGetValue(collectionId, out collection))
         {
            // collectionName is used only when the collection is first created; later calls with
            // another name leave the stored name unchanged.
            collection = new AecIfcSpecialAttrDictionary(collectionType, collectionId, collectionName);
            typeCollection.Add(collectionId, collection);
         }

         String propName = prop.Name;
         // The indexer replaces any property already stored under the same name, where Add would
         // throw.
         collection[propName] = prop;
         GC.KeepAlive(this);
      }
   }
}
