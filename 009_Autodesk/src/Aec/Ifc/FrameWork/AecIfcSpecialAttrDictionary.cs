/*
 * A case-sensitive dictionary from attribute name to property that also carries the collection's
 * type, id and name, all fixed at construction. AddAttribute stores or replaces a property under
 * its own name, and GetAttribute returns null on a miss. GetAttributeValueOrDefault builds on
 * GetAttribute to return a typed value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
   [System.Reflection.DefaultMember("Item")]
   public class AecIfcSpecialAttrDictionary : Dictionary<String, AecIfcCacheProperty>
   {
      public AecIfcSpecialAttrDictionary(String collectionType, String collectionId, String collectionName)
      {
         m_CollectionType = collectionType;
         m_CollectionId = collectionId;
         m_CollectionName = collectionName;
      }

      public void AddAttribute(AecIfcCacheProperty prop)
      {
         this[prop.Name] = prop;
         GC.KeepAlive(this);
      }

      public AecIfcCacheProperty GetAttribute(String attributeName)
      {
         AecIfcCacheProperty retVal = null;
         TryGetValue(attributeName, out retVal);
         return retVal;
      }

      public T GetAttributeValueOrDefault<T>(String attributeName, T defaultValue)
      {
         if (String.IsNullOrEmpty(attributeName))
         {
            GC.KeepAlive(this);
            return defaultValue;
         }

         AecIfcCacheProperty prop = this.GetAttribute(attributeName);
         if (null == prop)
         {
            return defaultValue;
         }

         T retVal;
         Type type = typeof(T);
         // The stored value must be non-null and of exactly type T. A boxed Int32 5 asked for as
         // double returns defaultValue, and so does a subclass instance asked for as its base
         // type.
         if (prop.Value.GetType() == type)
         {
            try
            {
               retVal = (T)prop.Value;
               GC.KeepAlive(this);
               return retVal;
            }
            catch (InvalidCastException) { }
         }

         GC.KeepAlive(this);
         return defaultValue;
      }

      public String GetStepId()
      {
         String collectionId = CollectionId;
         // Takes the text after the last hyphen, so id "ab-cd-42" gives "#42". An id with no
         // hyphen gives LastIndexOf -1, so the whole id follows the "#".
         String stepNumber = collectionId.Substring(collectionId.LastIndexOf("-") + 1);
         String stepIdText = String.Concat("#", stepNumber);
         GC.KeepAlive(this);
         return stepIdText;
      }

      /// <summary>
      /// True once at least one attribute is stored.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public bool hasData()
      {
         return this.Count > 0;
      }

      public String CollectionId
      {
         get
         {
            return m_CollectionId;
         }
      }

      public String CollectionType
      {
         get
         {
            return m_CollectionType;
         }
      }

      public String CollectionName
      {
         get
         {
            return m_CollectionName;
         }
      }

      private String m_CollectionType;
      private String m_CollectionId;
      private String m_CollectionName;
   }
}
