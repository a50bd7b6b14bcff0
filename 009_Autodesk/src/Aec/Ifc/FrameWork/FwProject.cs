using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using Autodesk.Aec.Ifc.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// Mapped Items Controller provides a dictionary of Mapped Items
    /// </summary>
    public class FwMappedItemController : Autodesk.Aec.Ifc.Common.Interface.ICleanable, Autodesk.Aec.Ifc.Common.Interface.IRegistable, IDisposable
    {
        /// <summary>
        /// Representation maps, keyed by the handle of their database object.
        /// </summary>
        private static Hashtable? m_OdMapList = null;

        #region -----------<Singleton Members and methods> -------------------
        private static FwMappedItemController? m_Instance = null;

        /// <summary>
        /// Lazily creates the single instance on first call. The check-then-assign is not locked,
        /// so two threads calling it at the same time could each build one.
        /// </summary>
        public static FwMappedItemController GetInstance()
        {
            if (m_Instance == null)
                m_Instance = new FwMappedItemController();

            return m_Instance;
        }
        #endregion 
        /// <summary>
        /// Builds the map, reads its data, then caches it under the numeric form of its handle.
        /// Hashtable.Add throws ArgumentException if that handle is already cached, so call
        /// QueryRepresentationMap first when a handle may repeat.
        /// </summary>
        public unsafe FwRepresentationMap? CreateRepresentationMap(OdDAIObjectId* hndOd)
        {
            FwRepresentationMap? fwMap = FwGeometryFactory.CreateRepresentationMap(hndOd);
            fwMap.Retrieve();

            UInt64 ulOdhnd = AecOdUtils.OdDAIObjectIdToUInt(hndOd);
            m_OdMapList.Add(ulOdhnd, fwMap);
            return fwMap;
        }

        /// <summary>
        /// Lookup only: a handle that is not cached returns null and nothing is created, unlike the
        /// layer controller's method of the same name.
        /// </summary>
        public unsafe FwRepresentationMap? QueryRepresentationMap(OdDAIObjectId* hnd)
        {
            UInt64 ulOdhnd = AecOdUtils.OdDAIObjectIdToUInt(hnd);

            if (m_OdMapList.ContainsKey(ulOdhnd))
            {
                return (FwRepresentationMap)m_OdMapList[ulOdhnd];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// This method must be explicitly called to destroy all FwRepresentationMaps that are currently in boundinto
        /// the m_OdMapList Hashtable.
        /// </summary>
        public void ClearRepresentationMapList()
        {
            // Disposes every cached map before the table is emptied, so after this call no map
            // handed out earlier should still be used.
            if (m_OdMapList != null)
            {
                IEnumerator enRepMaps = m_OdMapList.Values.GetEnumerator();
                if (enRepMaps != null)
                {  // go to first element
                    // The enumerator starts before the first element, so an empty table never
                    // enters the loop.
                    if (enRepMaps.MoveNext())
                    {
                        do
                        {
                            FwRepresentationMap fwRepMap = (FwRepresentationMap)enRepMaps.Current;
                            if (fwRepMap != null)  // dispose 
                            {
                                fwRepMap.Dispose();
                            }
                        }
                        while (enRepMaps.MoveNext());
                    }
                }

                // Clearing after the loop, not inside it, avoids changing the table while it is
                // being enumerated, which would make MoveNext throw.
                m_OdMapList.Clear();  // clear list, since items are destroyed before
            }
        }

        #region ICleanable Members

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public virtual void Initialize()
        {
            // Empties the table without disposing the entries, so maps still cached at this point
            // are dropped, not released.
            m_OdMapList.Clear();
        }

        /// <summary>
        /// Cleanups this instance.
        /// </summary>
        public virtual void Cleanup()
        {
            // Unlike Initialize, this disposes every cached map before emptying the table.
            ClearRepresentationMapList();
        }

        #endregion

        #region IRegistable Members

        /// <summary>
        /// Registers the me.
        /// </summary>
        public virtual void RegisterMe()
        {
            // Registered both for initialization and for overall cleanup, so the cleanup
            // controller calls Initialize and Cleanup on this instance.
            FwCleanupController.GetInstance().RegisterIntialize(this);
            FwCleanupController.GetInstance().RegisterOverall(this);
        }
        #endregion
        #region -----------<Constructors / Destructors>----------------------
        /// <summary>
        /// Initializes a new instance of the <see cref="FwMappedItemController"/> class.
        /// </summary>
        private FwMappedItemController()
        {
            // The table is static but is created here, so it exists only after GetInstance has run
            // once. Building a second instance would replace the shared table.
            m_OdMapList = new Hashtable();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="bDisposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
                // Free other managed objects that implement
                // IDisposable only
                ReleaseManagedResources();
        }

        private void ReleaseManagedResources()
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) is called by the user and should release
            // managed resources, therefore it is set to true
            Dispose(true);
            // Take yourself off of the finalization queue
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Singleton class that stores the FwLayers that are dynamically created during generation of the IPS.
    /// </summary>
    public class FwLayerController : Autodesk.Aec.Ifc.Common.Interface.ICleanable, Autodesk.Aec.Ifc.Common.Interface.IRegistable, IDisposable
    {
        /// <summary>
        /// Layers, keyed by the handle of their database object.
        /// </summary>
        private static Hashtable? m_OdMapList = null;

        #region -----------<Singleton Members and methods> -------------------
        private static FwLayerController? m_Instance = null;

        public static FwLayerController GetInstance()
        {
            if (m_Instance == null)
                m_Instance = new FwLayerController();

            return m_Instance;
        }
        #endregion

        /// <summary>
        /// Get-or-create: returns the cached layer for this handle, or builds one, reads its data,
        /// caches it and returns it. Repeat calls with the same handle return the same object.
        /// </summary>
        public unsafe FwLayer? QueryRepresentationMap(OdDAIObjectId* Odhnd)
        {
            UInt64 ulOdhnd = AecOdUtils.OdDAIObjectIdToUInt(Odhnd);

            if (m_OdMapList.ContainsKey(ulOdhnd))
            {
                return (FwLayer)m_OdMapList[ulOdhnd];
            }

            FwLayer? fwLayer = new FwLayer(Odhnd);
            fwLayer.Retrieve();

            m_OdMapList.Add(ulOdhnd, fwLayer);
            return fwLayer;
        }


        /// <summary>
        /// This method must be explicitly called to destroy all FwLayers that are currently in boundinto
        /// the m_OdMapList Hashtable.
        /// </summary>
        public void ClearRepresentationMapList()
        {
            // Disposes every cached layer, then empties the table. Layers handed out earlier must
            // not be used afterwards.
            FwLayer? fwLayer = null;
            IEnumerator enRepMaps = m_OdMapList.Values.GetEnumerator();
            using (enRepMaps as IDisposable)
                while (enRepMaps.MoveNext())
                {
                    fwLayer = (FwLayer)enRepMaps.Current;

                    if (fwLayer != null)
                        fwLayer.Dispose();

                }
            // Cleared after enumeration has finished, because changing the table inside the loop
            // would make MoveNext throw.
            m_OdMapList.Clear();
        }

        #region ICleanable Members

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public virtual void Initialize()
        {
            // Empties the table without disposing the entries, so layers still cached here are
            // dropped, not released.
            m_OdMapList.Clear();
        }

        /// <summary>
        /// Cleanups this instance.
        /// </summary>
        public virtual void Cleanup()
        {
            ClearRepresentationMapList();
        }

        #endregion

        #region IRegistable Members

        /// <summary>
        /// Registers the me.
        /// </summary>
        public virtual void RegisterMe()
        {
            FwCleanupController.GetInstance().RegisterIntialize(this);
            // Cleanup is tied to the storey registration, not the overall one, so cached layers
            // are released and rebuilt for each storey.
            FwCleanupController.GetInstance().RegisterStorey(this);
        }
        #endregion
        #region -----------<Constructors / Destructors>----------------------

        /// <summary>
        /// Initializes a new instance of the <see cref="FwLayerController"/> class.
        /// </summary>
        private FwLayerController()
        {
            // The table is static but is created here, so it exists only after GetInstance has run
            // once.
            m_OdMapList = new Hashtable();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="bDisposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
                // Free other managed objects that implement
                // IDisposable only
                ReleaseManagedResources();
        }

        private void ReleaseManagedResources()
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) is called by the user and should release
            // managed resources, therefore it is set to true
            Dispose(true);
            // Take yourself off of the finalization queue
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Singleton controller for Material. 
    /// </summary>
    public class FwMaterialController : Autodesk.Aec.Ifc.Common.Interface.ICleanable, Autodesk.Aec.Ifc.Common.Interface.IRegistable, IDisposable
    {
        #region -----------<< Variables >>-----------------------------
        
        
        /// <summary>
        /// Container for the Materials
        /// </summary>
        private Dictionary<FwMaterialKey, FwMaterial>? m_MaterialDic;

        /// <summary>
        /// Singleton instance
        /// </summary>
        private static FwMaterialController? m_Instance = null;
        
        #endregion
        #region -----------<< Destructor >>---------------------------
        
        
        /// <summary>
        /// Clean up
        /// </summary>
        private void ReleaseManagedResources()
        {
            // Disposing the controller releases every cached material, the same as Cleanup.
            Destroy();
        }
        
        #endregion
        #region -----------<< Get / Set >>----------------------------
        
        
        /// <summary>
        /// Retrieve the Class into a Singleton
        /// </summary>
        /// <returns>FwMaterialController</returns>
        public static FwMaterialController GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new FwMaterialController();
            }

            return m_Instance;
        }
        
        
        #endregion
        #region -----------<< Methods >>------------------------------


        #region ICleanable Members
        /// <summary>
        /// Initialize the class
        /// </summary>
        public virtual void Initialize()
        {
            // Initialize and Cleanup both dispose and drop every cached material, so each run
            // starts with an empty cache.
            Destroy();
        }

        /// <summary>
        /// Cleanup 
        /// </summary>
        public virtual void Cleanup()
        {
            Destroy();
        }

        #endregion
        #region IRegistable Members
        /// <summary>
        /// Register the Class
        /// </summary>
        public virtual void RegisterMe()
        {
            FwCleanupController.GetInstance().RegisterIntialize(this);
            // Registered for both initialization and overall cleanup, so materials persist across
            // storeys.
            FwCleanupController.GetInstance().RegisterOverall(this);
        }
        #endregion
        


        /// <summary>
        /// Create the Material
        /// </summary>
        /// <param name="hOdMaterial">Material Handle</param>
        /// <returns>Material</returns>
        internal unsafe FwMaterial? CreateFwMaterial(OdDAIObjectId* hOdMaterial)
        {
            // Every call reads a new material. The key built below decides whether this one is
            // kept or thrown away.
            FwMaterial? aMaterial = new FwMaterial(hOdMaterial);
            aMaterial.Retrieve();

            // A missing classification or one without a name becomes the empty string, so all such
            // materials share that part of the key.
            String strClassification = String.Empty;
            if (aMaterial.Classification != null && !String.IsNullOrEmpty(aMaterial.Classification.Name))
            {
                strClassification = aMaterial.Classification.Name;
            }

            FwColourRgb? aColour = null;
            if (aMaterial.PresentationList != null && aMaterial.PresentationList.Count > 0)
            {
                // Only the first presentation style that has a colour counts. Later styles are
                // ignored, and with none the colour stays null.
                foreach (FwPresentationStyle fwPresentationStyle in aMaterial.PresentationList)
                {
                    if (fwPresentationStyle.Colour != null)
                    {
                        aColour = fwPresentationStyle.Colour;
                        break;
                    }
                }
            }

            // The chosen colour is stored on the material before the key is built, so the key and
            // the material agree.
            aMaterial.Colour = aColour;
            String strName = aMaterial.Name;
            // Materials with the same name, classification and colour share one key. For example,
            // two reads that both give name "Concrete", no classification and the same first
            // colour resolve to one shared FwMaterial.
            FwMaterialKey fwMaterialKey = new FwMaterialKey(ref strName, ref strClassification, ref aColour);

            FwMaterial? fwMaterial = null;
            // On a match, the newly read copy is disposed and the cached one is returned, so
            // callers always get the first instance stored for that key.
            if (m_MaterialDic.TryGetValue(fwMaterialKey, out fwMaterial) == true)
            {
                aMaterial.Dispose();
                // Keeps this controller reachable until this point in the method.
                GC.KeepAlive(this);
                return fwMaterial;
            }
            else
            {
                // On a miss, the new material itself becomes the cached instance. It is disposed
                // later by Destroy.
                m_MaterialDic.Add(fwMaterialKey, aMaterial);
            }
            GC.KeepAlive(this);
            return aMaterial;
        }


        #endregion
        #region -----------<< Helper Methods >> ----------------------


        
        /// <summary>
        /// Destroys the controller instance
        /// </summary>
        private void Destroy()
        {
            try
            {
                // An empty cache skips the loop and the Clear call alike.
                if (m_MaterialDic.Count > 0)
                {
                    // Only reading while enumerating is allowed here. Removing inside the loop
                    // would throw, so removal is left to the Clear call after it.
                    foreach (FwMaterialKey fwMaterialKey in m_MaterialDic.Keys)
                    {
                        FwMaterial? fwMaterial = m_MaterialDic[fwMaterialKey];
                        if (fwMaterial != null)
                        {
                            fwMaterial.Dispose();
                        }
                        (fwMaterialKey as IDisposable)?.Dispose();
                    }
                    m_MaterialDic.Clear();
                }
            }
            catch (Exception ex)
            {
                // Any failure while disposing is logged as a warning and not rethrown. The cache
                // may then be left partly disposed and not cleared.
                AppLogger.LogWarning(ex.Message);
            }
            GC.KeepAlive(this);
        } 
        #endregion
        #region -----------<< Constructors / Destructors >> ------------


        
        /// <summary>
        /// Private instance Constructor 
        /// </summary>
        private FwMaterialController()
        {
            m_MaterialDic = new Dictionary<FwMaterialKey, FwMaterial>();
        }



        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="bDisposing">true</c> to release both managed and unmanaged resources;</param>
        /// <c>false</c> to release only unmanaged resources.
        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                // Free other managed objects that implement
                // IDisposable only
                ReleaseManagedResources();
            }
        }




        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) is called by the user and should release
            // managed resources, therefore it is set to true 
            Dispose(true);

            // Take yourself off of the finalization queue
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion

        #endregion
    }

    /// <summary> 
    /// Class representing the FileHeader
    /// </summary>
    public class FwFileHeader
    {
        #region -----------< Variables > ----------

        /// <summary>
        /// List of file description strings
        /// </summary>
        private IList<string>? m_fileDescs;

        /// <summary>
        /// Author of file
        /// </summary>
        private string? m_author;

        /// <summary>
        /// ORganization of author
        /// </summary>
        private string? m_company;

        /// <summary>
        /// Location where file was written
        /// </summary>
        private string? m_location;

        /// <summary>
        /// Authorisation
        /// </summary>
        private string? m_authorization;

        #endregion

        #region -----------< Constructors > -------

        /// <summary>
        /// Initializes a new instance of the <see cref="FwFileHeader"/> class.
        /// </summary>
        /// <param name="fileDescs">List of file description strings.</param>
        /// <param name="author">Author of file.</param>
        /// <param name="company">Organization of author.</param>
        /// <param name="location">Location where file was written.</param>
        /// <param name="authorization">Authorisation</param>
        public FwFileHeader(IList<string> fileDescs, string author, string company, string location, string authorization)
        {
            // Stores the caller's references as given. Later changes to the passed list show
            // through FileDescs.
            this.m_fileDescs = fileDescs;
            this.m_author = author;
            this.m_company = company;
            this.m_location = location;
            this.m_authorization = authorization;
        }

        #endregion

        #region -----------< GET / SET > -----------

        /// <summary>
        /// Gets the list of file description strings.
        /// </summary>
        /// <value>The list of file description strings.</value>
        public IList<string>? FileDescs
        {
            get { return this.m_fileDescs; }
        }

        /// <summary>
        /// Gets the author of file.
        /// </summary>
        /// <value>The author of file.</value>
        public string? Author
        {
            get { return this.m_author; }
        }

        /// <summary>
        /// Gets the organization of author.
        /// </summary>
        /// <value>The organization of author.</value>
        public string? Company
        {
            get { return this.m_company; }
        }

        /// <summary>
        /// Gets the location where file was written.
        /// </summary>
        /// <value>The location where file was written.</value>
        public string? Location
        {
            get { return this.m_location; }
        }

        /// <summary>
        /// Gets the authorisation
        /// </summary>
        /// <value>The authorisation.</value>
        public string? Authorization
        {
            get { return this.m_authorization; }
        }

        #endregion
    }

    /// <summary>
    /// Class representing the OwnerHistoryAttr
    /// </summary>
    public class FwOwnerHistoryAttr
    {
        #region -----------< Variables > ----------

        private String? m_orgId;
        private String? m_orgName;
        private String? m_orgDesc;
        private String? m_appId;
        private String? m_appVersion;
        private String? m_appName;
        private String? m_osPlatform;
        private String? m_person;

        /// <summary>
        /// OwningUser of Authorizations
        /// </summary>
        private FwPersonAndOrganization? m_owningUser;

        #endregion

        #region -----------< Constructors > -------

        /// <summary>
        /// Initializes a new instance of the <see cref="FwOwnerHistoryAttr"/> class from UserStructure.
        /// </summary>
        /// <param name="appId">The app id.</param>
        /// <param name="appVersion">The app version.</param>
        /// <param name="appName">Name of the app.</param>
        /// <param name="osPlatform">The os platform.</param>
        /// <param name="owningUser">The owning user.</param>
        public FwOwnerHistoryAttr(String appId, String appVersion, String appName, String osPlatform, FwPersonAndOrganization owningUser)
        {
            // This form leaves the organization fields and the person null. Ownership is carried
            // by owningUser instead.
            this.m_appId = appId;
            this.m_appVersion = appVersion;
            this.m_appName = appName;
            this.m_osPlatform = osPlatform;
            this.m_owningUser = owningUser;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FwOwnerHistoryAttr"/> class.
        /// </summary>
        /// <param name="orgId">The org id.</param>
        /// <param name="orgName">Name of the org.</param>
        /// <param name="orgDesc">The org desc.</param>
        /// <param name="appId">The app id.</param>
        /// <param name="appVersion">The app version.</param>
        /// <param name="appName">Name of the app.</param>
        /// <param name="osPlatform">The os platform.</param>
        /// <param name="person">The person.</param>
        public FwOwnerHistoryAttr(String orgId, string orgName, String orgDesc, String appId, String appVersion, String appName, String osPlatform, String person)
        {
            // This form carries ownership as plain strings, so OwningUser stays null until it is
            // set.
            this.m_orgId = orgId;
            this.m_orgName = orgName;
            this.m_orgDesc = orgDesc;
            this.m_appId = appId;
            this.m_appVersion = appVersion;
            this.m_appName = appName;
            this.m_osPlatform = osPlatform;
            this.m_person = person;
            this.m_owningUser = null;
        }

        #endregion

        #region -----------< GET / SET > -----------

        /// <summary>
        /// Gets the organization id.
        /// </summary>
        /// <value>The organization id.</value>
        public String? OrganizationId
        {
            get { return this.m_orgId; }
        }

        /// <summary>
        /// Gets the name of the organization.
        /// </summary>
        /// <value>The name of the organization.</value>
        public String? OrganizationName
        {
            get { return this.m_orgName; }
        }

        /// <summary>
        /// Gets the organization desc.
        /// </summary>
        /// <value>The organization desc.</value>
        public String? OrganizationDesc
        {
            get { return this.m_orgDesc; }
        }

        /// <summary>
        /// Gets the app id.
        /// </summary>
        /// <value>The app id.</value>
        public String? AppId
        {
            get { return this.m_appId; }
        }

        /// <summary>
        /// Gets the app version.
        /// </summary>
        /// <value>The app version.</value>
        public String? AppVersion
        {
            get { return this.m_appVersion; }
        }

        /// <summary>
        /// Gets the name of the app.
        /// </summary>
        /// <value>The name of the app.</value>
        public String? AppName
        {
            get { return this.m_appName; }
        }

        /// <summary>
        /// Gets the os platform.
        /// </summary>
        /// <value>The os platform.</value>
        public String? OsPlatform
        {
            get { return this.m_osPlatform; }
        }

        /// <summary>
        /// Gets the person.
        /// </summary>
        /// <value>The person.</value>
        public String? Person
        {
            get { return this.m_person; }
        }

        /// <summary>
        /// Gets or sets the owning user.
        /// </summary>
        /// <value>The owning user.</value>
        public FwPersonAndOrganization? OwningUser
        {
            get { return this.m_owningUser; }
            // The only member that can be changed after construction.
            set { this.m_owningUser = value; }
        }
        #endregion
    }

    /// <summary>
    /// This class provides the IfcContext functionality
    /// </summary>
    public abstract class FwContext : FwObjectBase
    {
        #region -----------< Variables >-----------------

        /// <summary>
        /// List of spatial elements
        /// </summary>
        private IList<Autodesk.Aec.Ifc.FrameWork.FwSpatialElementBase?>? m_spatialElements;


        /// <summary>
        /// List of positioning elements
        /// </summary>
        private IList<FwPositioningElementBase?>? m_positioningElements;

        /// <summary>
        /// Long name (for future use).
        /// </summary>
        private String? m_longName;

        /// <summary>
        /// The phase string.
        /// </summary>
        private String? m_phase;

        /// <summary>
        /// List of FwUnit.
        /// </summary>
        private IList<FwUnit?>? m_unitList;

        /// <summary>
        /// Already disposed?
        /// </summary>
        private bool m_alreadyDisposed = false;

        #endregion

        #region -----------< Constructors >---------------

        /// <summary>
        /// Constructor taking pNode.
        /// </summary>
        /// <remarks>If we cnnvert to iptbased, this constructor might become abstract or it might disappear.</remarks>
        /// <param name="pNode">The p node.</param>
        internal unsafe FwContext(OdDAIObjectId* Odroot)
            : base(Odroot)
        {
            bool success = false;
            try
            {
                // Defaults the fields first. If that throws, the finally block disposes the base
                // object, and the exception still propagates to the caller.
                Initialize();
                success = true;
            }
            finally
            {
                // Runs only when Initialize did not finish.
                if (!success)
                {
                    // we do not want to the constructor throw, since this leaves an incompletely
                    // constructed object behind.
                    // But we must clean up the object, because it's not going to be used anywhere
                    // We distinguish "Dispose" calls, which come from the user and should therefor
                    // clean up === true, and destructor calls, which come from the Finalizer and
                    // should therefor clean up === false
                    base.Dispose(true);
                }
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="FwContext"/> class.
        /// </summary>
        /// <param name="globalId">The global id.</param>
        /// <param name="name">The name.</param>
        /// <param name="units">The project units.</param>
        public FwContext(ref string globalId, ref string name, ref IList<FwUnit?> units)
            /* calling a constructor for the base as required */
            : base(ref globalId, ref name)
        {
            bool success = false;
            try
            {
                /* defaults all data used in this class */
                Initialize();
                // Assigned after Initialize, so the caller's list replaces the empty default list
                // instead of being overwritten by it.
                m_unitList = units;
                success = true;
            }
            finally
            {
                // Runs only when the body did not reach success = true. The exception still leaves
                // the constructor after the base is disposed.
                if (!success)
                {
                    // we do not want to the constructor throw, since this leaves an incompletely
                    // constructed object behind.
                    // But we must clean up the object, because it's not going to be used anywhere
                    // We distinguish "Dispose" calls, which come from the user and should therefor
                    // clean up === true, and destructor calls, which come from the Finalizer and
                    // should therefor clean up === false
                    base.Dispose(true);
                }
            }
        }


        #endregion

        #region -----------< Destructor >-----------------
        private void ReleaseManagedResources()
        {
            // Guards against a second Dispose, which would otherwise dispose the units again.
            if (!m_alreadyDisposed)
            {
                /* Do cleanup stuff call Destroy method.
                 * This Destroy cleans up all additional stuff.
                 */
                Destroy();
                
                /* call cleanup stuff necessary to cleanup OpenDesign's representation of the object. */
                OnDestroy();
                // Set only after both steps return. If Destroy throws, a later Dispose will try
                // the cleanup again.
                m_alreadyDisposed = true;
            }
        }

        #endregion

        #region -----------< GET / SET >------------------

        /// <summary>
        /// Gets or sets the list of spatial elements
        /// </summary>
        /// <value>The spatial elements.</value>
        public IList<FwSpatialElementBase?> SpatialElements
        {
            set { this.m_spatialElements = value; }
            // May return null only if a caller set it to null. Initialize always supplies an empty
            // list.
            get { return this.m_spatialElements; }
        }

        /// <summary>
        /// Gets or sets the spatial elements that are positioning elements
        /// </summary>
        /// <value>The positioning elements.</value>
        public IList<FwPositioningElementBase?> PositioningElements
        {
            set { this.m_positioningElements = value; }
            // Initialize does not create this list, so it stays null until it is set.
            get { return this.m_positioningElements; }
        }

        /// <summary>
        /// Gets or sets the project units.
        /// </summary>
        /// <value>The project units.</value>
        public IList<FwUnit?> Units
        {
            set { this.m_unitList = value; }
            // The context owns these units: Destroy disposes each of them, including a list
            // supplied through this setter.
            get { return this.m_unitList; }
        }

        /// <summary>
        /// Gets or sets the longname.
        /// </summary>
        /// <value>The longname.</value>
        public String? Longname
        {
            set { this.m_longName = value; }
            get { return this.m_longName; }
        }

        /// <summary>
        /// Gets or sets the phase.
        /// </summary>
        /// <value>The phase.</value>
        public String? Phase
        {
            set { this.m_phase = value; }
            get { return this.m_phase; }
        }
        #endregion

        #region -----------< Methods >--------------------

        /// <summary>
        /// Method gets called after the database object is opened. 
        /// </summary>
        protected override void OnInitialize()
        {
        }


        /// <summary>
        /// Method gets called before the database object will be closed. 
        /// </summary>
        protected override void OnDestroy()
        {
        }
        #endregion

        #region -----------< Helper methods >-----
        /// <summary>
        /// Defaults member variables.
        /// </summary>
        private void Initialize()
        {
            // Empty strings, not null, are the defaults for long name and phase.
            m_longName = "";
            m_phase = "";

            // Fresh empty lists, so Destroy and the getters work even when nothing has been added.
            m_unitList = new List<FwUnit?>();
            m_spatialElements = new List<FwSpatialElementBase?>();
        }


        #endregion

        #region -----------< Destructor >-----------------

        /// <summary>
        /// Destroys this instance.
        /// </summary>
        private void Destroy()
        {
            if (m_unitList != null)
            {
                // Units are owned by the context and are disposed here. Null entries are allowed
                // and skipped.
                foreach (FwUnit? aUnit in m_unitList)
                {
                    if (aUnit != null)
                    {
                        aUnit.Dispose();
                    }
                }
                m_unitList.Clear();
            }

            // Spatial elements are only released from the list, not disposed, so they stay usable
            // by whoever else holds them.
            m_spatialElements.Clear();

            // Keeps this object reachable until cleanup has finished.
            GC.KeepAlive(this);
        }




        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="bDisposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                // The base is disposed in finally, so its cleanup still runs if releasing the
                // managed members throws.
                try
                {
                    // call by Dispose (denote sender if case) ...
                    ReleaseManagedResources();

                }
                finally
                {
                    base.Dispose(bDisposing);
                }
            }
            else
            {
                // call by destructor
                // We should not call any other object because
                // we can't know if they still exist or not
                // anything could already destroyed
                // we should only free what we create
                base.Dispose(bDisposing);
            }
        }
        #endregion
        #endregion
    }

    /// <remarks>
    /// The only links to this object should given by the elements contained only!
    /// We hold a wrapper around the object, but as mentioned, the elements are holding
    /// the objects and the wrapper alive. 
    /// </remarks>
    public class FwProject : FwContext
    {
        #region -----------< Constructors >---------------

        /// <summary>
        /// Constructor taking pNode.
        /// </summary>
        /// <remarks>If we cnnvert to iptbased, this constructor might become abstract or it might disappear.</remarks>
        /// <param name="pNode">The p node.</param>        
        internal unsafe FwProject(OdDAIObjectId* Odroot) : base(Odroot) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="FwProject"/> class.
        /// </summary>
        /// <param name="globalId">The global id.</param>
        /// <param name="name">The name.</param>
        /// <param name="units">The units.</param>
        public FwProject(ref string globalId, ref string name, ref IList<FwUnit?> units)
            : base(ref globalId, ref name, ref units)
        {
        }
        #endregion

        #region ----------< Method Inherited from FwObjectBase >----------

        /// <summary>
        /// Method to generate the IPS project
        /// </summary>
        public override void Generate()
        {
            // Adds nothing to the base behaviour. It exists so the project can be generated
            // through the FwProject type.
            base.Generate();
        }

        /// <summary>
        /// Set the values from the IPS project
        /// </summary>
        public override void Retrieve()
        {
            // Forwards to the base unchanged.
            base.Retrieve();
        }
        #endregion
    }
}
