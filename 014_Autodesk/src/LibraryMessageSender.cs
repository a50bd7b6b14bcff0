/*
 * Loads a native library on demand, looks up its exported Initialize, ProcessMessage, FreeMessage
 * and Finalize functions (each name optionally extended by a suffix), and relays JSON messages to
 * it as UTF-8 strings. ProcessMessage drives the flow: Load picks a folder, LoadLibraryWithPath
 * picks a file in it, FnCallProcessMessage marshals the call, and registered callbacks run before
 * and after. Folders are tried in order: an absolute LibraryPath.sLibraryPath, then the DLL's
 * folder and the exe's folder (each joined with a relative sLibraryPath). In each folder, a newer
 * certificate-checked copy under ApplicationData is tried before the local file. The nested
 * singleton keeps one sender for the core library and one for the UI library.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using static Autodesk.PRIRORIODesktopSDK.PRIRORIODesktopSDKAPI;
using Autodesk.PRIRORIODesktopSDK;

namespace Autodesk
{
    /// <summary>
    /// Each instance owns at most one native module handle at a time; the finalizer releases it
    /// through UnLoad.
    /// </summary>
    internal class LibraryMessageSender
    {
        #region Facets function delgate
        /// <summary>
        /// Cdecl signatures of the library exports; the int returned by Initialize and Finalize is
        /// ignored by the callers here.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int CallInitializeMessage();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int CallFinalizeMessage();

        /// <summary>
        /// Both arguments and the result are null-terminated UTF-8 buffers; the result belongs to
        /// the library and must be handed back through CallFreeMessage once it has been copied.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr CallProcessMessage(IntPtr msg, IntPtr msgData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void CallFreeMessage(IntPtr msgResult);
        #endregion

        /// <summary>
        /// Zero means no module is held; loaded state itself is judged by mCallProcessMessage in
        /// IsLoaded.
        /// </summary>
        private IntPtr m_hModule = IntPtr.Zero;
        private String mLibraryName;
        /// <summary>
        /// Appended to every export name, e.g. "ProcessMessage" with suffix "_PrirorioSDKCore"
        /// becomes "ProcessMessage_PrirorioSDKCore".
        /// </summary>
        private String mFuntionSuffixName;
        /// <summary>
        /// Parent folder of the file that was loaded; LoadLibraryWithPath compares it with the
        /// requested folder to decide whether to reload.
        /// </summary>
        private String mLibraryFolderPath;
        CallProcessMessage mCallProcessMessage;
        CallFreeMessage mCallFreeMessage;
        /// <summary>
        /// Static, so the core and UI senders share this one lock even though each has its own
        /// mCallback.
        /// </summary>
        static Object mLock = new Object();

        #region Callback handling
        public enum CallbackType
        {
            /// <summary>
            /// Callback type of before messages sent to C code.
            /// </summary>
            BeforeProcessMessage = 0,

            /// <summary>
            /// Call back type of message are finished, data are being processed.
            /// </summary>
            AfterProcessMessage,
        }

        /// <summary>
        /// Callback to be called during message process.
        /// </summary>
        public delegate int Callback(CallbackType type, JsonValue data);

        /// <summary>
        /// Multicast delegate; null when no callback is registered.
        /// </summary>
        Callback mCallback;

        /// <summary>
        /// A null callback clears all registrations; otherwise bAdd chooses add or remove, and a
        /// remove with nothing registered does nothing. Returns the number of registered delegates,
        /// e.g. add A, add B gives 2, remove A gives 1, passing null gives 0.
        /// </summary>
        public int UpdateCallback(Callback callback, Boolean bAdd = true)
        {
            int nCountOfCallbacks = 0;
            lock(mLock)
            {
                if (callback == null)
                {
                    // Only remove when currently we support call back
                    if (mCallback != null)
                    {
                        mCallback = null;
                    }
                }
                else
                {
                    if (mCallback == null)
                    {
                        // Only add when currently do not have call back
                        if (bAdd)
                        {
                            mCallback = callback;
                        }
                    }
                    else
                    {
                        if (bAdd)
                        {
                            mCallback += callback;
                        }
                        else
                        {
                            mCallback -= callback;
                        }
                    }
                }
                if (mCallback != null)
                {
                    nCountOfCallbacks = mCallback.GetInvocationList().Length;
                }
            }
            return nCountOfCallbacks;
        }

        /// <summary>
        /// The delegate is copied under the lock and invoked outside it, so callback code does not
        /// run while the lock is held. A multicast delegate yields the value of its last callback;
        /// with none registered the result is PRIRORIO_SDK_ERR_INVALID_MESSAGE, which
        /// ProcessMessage ignores.
        /// </summary>
        private int CallCallback(CallbackType type,JsonValue data)
        {
            Callback callback = null;
            lock(mLock)
            {
                callback = mCallback;
            }
            if(callback != null)
            {
                return callback(type, data);
            }
            return PRIRORIO_SDK_ERR_INVALID_MESSAGE;
        }
        #endregion

        #region Contructor&ininializer
        /// <summary>
        /// Constructor of the class.
        /// LibraryMessageSender.LibraryMessageSenderInstance.GetLibraryMessageSender - For sending message to PRIRORIO C++ Core library.
        /// LibraryMessageSender.LibraryMessageSenderInstance.GetUILibraryMessageSender - For sending message to PRIRORIO C++ UI library.
        /// This constructor can be used to create new one for specific library DLL
        /// </summary>
        public LibraryMessageSender(String libName = null, String functionSuffixName = null)
        {
            // Only stores names; nothing is loaded until the first ProcessMessage call reaches
            // Load.
            mLibraryName = libName;
            mFuntionSuffixName = functionSuffixName;
            mCallProcessMessage = null;
        }

        /// <summary>
        /// Runs on the finalizer thread, so the library's Finalize export and FreeLibrary run there
        /// too.
        /// </summary>
        ~LibraryMessageSender()
        {
            UnLoad();
        }
        #endregion

        /// <summary>
        /// The name of the library.
        /// </summary>
        /// <returns></returns>
        private String GetModuleName()
        {
            return mLibraryName;
        }

        #region Library path, loading/unloading and messagin with C code

        /// <summary>
        /// Static setting that affects every sender. A value naming an existing file is reduced to
        /// its folder, e.g. a path ending in PrirorioSDKCore.dll becomes that file's directory. A
        /// sender already loaded keeps its module, because Load returns early once loaded.
        /// </summary>
        public static int SetLibraryPath(String inLibraryPath)
        {
            LibraryPath.sLibraryPath = inLibraryPath;
            if(System.IO.File.Exists(LibraryPath.sLibraryPath))
            {
                LibraryPath.sLibraryPath = CommonUtil.GetParentDirectory(inLibraryPath);
            }
            return PRIRORIO_SDK_ERR_SUCCESS;
        }

        /// <summary>
        /// Yields the ApplicationData folder plus Autodesk\ADPSDK\bin, followed by libName when one
        /// is given.
        /// </summary>
        private static String GetSDKCommonLibPath(String libName = null)
        {
            String sdkCommonLibPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            sdkCommonLibPath = System.IO.Path.Combine(sdkCommonLibPath, "Autodesk", "ADPSDK", "bin");
            if(!String.IsNullOrEmpty(libName)) 
            {
                sdkCommonLibPath = System.IO.Path.Combine(sdkCommonLibPath, libName);
            }
            return sdkCommonLibPath;
        }

        public bool IsLoaded()
        {
            return mCallProcessMessage != null;
        }

        private String GetFuntionName(String inFuntionName)
        {
            String funtionName = inFuntionName;
            if (!String.IsNullOrEmpty(mFuntionSuffixName))
            {
                funtionName = funtionName + mFuntionSuffixName;
            }
            return funtionName;
        }

        /// <summary>
        /// The delegates are cleared first, so IsLoaded turns false before the library's Finalize
        /// export runs and FreeLibrary releases the handle.
        /// </summary>
        private void UnLoad()
        {
            // Will unload the library if ProcessSideBandMessage is not nullptr
            if (IsLoaded())
            {
                mCallProcessMessage = null;
                mCallFreeMessage = null;
                
                if(m_hModule != IntPtr.Zero)
                {
                    CallFinalizeMessage pfnCallFinalizeMessage = (CallFinalizeMessage)Marshal.GetDelegateForFunctionPointer(NativeMethods.GetProcAddress(m_hModule, GetFuntionName("Finalize")), typeof(CallFinalizeMessage));
                    if (pfnCallFinalizeMessage != null)
                    {
                        pfnCallFinalizeMessage();
                    }
                    NativeMethods.FreeLibrary(m_hModule);
                }
                m_hModule = IntPtr.Zero;

                mLibraryFolderPath = null;
            }
        }

        /// <summary>
        /// Load library from specific file location.
        /// </summary>
        /// <param name="libFolderPath"></param>
        /// <returns></returns>
        private Boolean LoadLibraryWithPath(String libFolderPath)
        {
            // Calling again with the folder already recorded keeps the current module and skips
            // all file checks.
            if(String.IsNullOrEmpty(mLibraryFolderPath) || !mLibraryFolderPath.Equals(libFolderPath))
            {
                // unload the current one
                UnLoad();

                // to check if can use PRIRORIO's library.
                // PRIRORIO need to update library, by placing library into other location, and loading that library,when this location can not to be replaced when outside or the library is in use.
                // SDK side allows PrirorioSDKCore.dll/ PrirorioSDKUI.dll to be placed in the %APPDATA%\Autodesk\ADPSDK\bin folder. This % will be the correct local folder value during runtime for the user,
                // because %APPDATA is pointing to %USERPROFILE%\AppData\Roaming on windows.
                // The APPDATA copy is tried first when it is newer and its certificate is verified, then the one in the DLL's local folder.
                List<String> libraryPathList = new List<String>();
                String sdkLibraryPath = GetSDKCommonLibPath(GetModuleName());
                String localLibraryPath = System.IO.Path.Combine(libFolderPath, GetModuleName());

                if (CommonUtil.GetFileVersion(sdkLibraryPath) > CommonUtil.GetFileVersion(localLibraryPath))
                {
                    if( CommonUtil.VerifyCertificate(sdkLibraryPath))
                    {
                        libraryPathList.Add(sdkLibraryPath);
                    }
                }
                // The local file is added without a certificate check and always comes after the
                // ApplicationData copy.
                if (System.IO.File.Exists(localLibraryPath))
                {
                    libraryPathList.Add(localLibraryPath);
                }

                // Each attempt starts from an unloaded state; the loop stops at the first file
                // whose ProcessMessage export is bound.
                foreach(var libPath in libraryPathList)
                {
                    UnLoad();

                    m_hModule = NativeMethods.LoadLibrary(libPath);
                    if (m_hModule != IntPtr.Zero)
                    {
                        // Load function from dll
                        mCallProcessMessage = (CallProcessMessage)Marshal.GetDelegateForFunctionPointer(NativeMethods.GetProcAddress(m_hModule, GetFuntionName("ProcessMessage")), typeof(CallProcessMessage));
                        mCallFreeMessage = (CallFreeMessage)Marshal.GetDelegateForFunctionPointer(NativeMethods.GetProcAddress(m_hModule, GetFuntionName("FreeMessage")), typeof(CallFreeMessage));
                        // Initialize the library after loading
                        if (IsLoaded())
                        {
                            // Records the folder of the file actually loaded, which may be the
                            // ApplicationData folder rather than libFolderPath.
                            mLibraryFolderPath = CommonUtil.GetParentDirectory(libPath);

                            // Initialize is called once per successful load, before any message is
                            // sent.
                            CallInitializeMessage pfnCallInitializeMessage = (CallInitializeMessage)Marshal.GetDelegateForFunctionPointer(NativeMethods.GetProcAddress(m_hModule, GetFuntionName("Initialize")), typeof(CallInitializeMessage));
                            if (pfnCallInitializeMessage != null)
                            {
                                pfnCallInitializeMessage();
                            }
                            break;
                        }
                    }
                }
            }
            return IsLoaded();
        }

        /// <summary>
        /// Returns PRIRORIO_SDK_ERR_SUCCESS at once when loaded, otherwise
        /// PRIRORIO_SDK_ERR_CANNOT_LOAD_LIB unless one of the folders below yields the library.
        /// </summary>
        private int Load()
        {
            if (IsLoaded())
            {
                return PRIRORIO_SDK_ERR_SUCCESS;
            }
            String fallbackLibraryPath = LibraryPath.sLibraryPath;
            // A relative sLibraryPath is treated as a subfolder of the fallback folders, e.g.
            // "bin" is tried as the DLL folder's bin and then the exe folder's bin.
            bool bUseFallback = !Path.IsPathRooted(fallbackLibraryPath);

            // Try from setting/fallback folder firstly.
            if (!bUseFallback && Directory.Exists(fallbackLibraryPath))
            {
                LoadLibraryWithPath(fallbackLibraryPath);
            }

            // fallback to the dll's or the entry assembly's location.
            List<String> libraryPaths = new List<String>() { CommonUtil.GetParentDirectory(CommonUtil.GetCurrentDllPath()), CommonUtil.GetParentDirectory(CommonUtil.GetCurrentExePath()) };
            int errorCode = PRIRORIO_SDK_ERR_CANNOT_LOAD_LIB;
            
            foreach (var libPath in libraryPaths)
            {
                // Stops as soon as an earlier folder, including the absolute one above, has loaded
                // the library.
                if(IsLoaded())
                    break;
                String libraryPath = libPath;
                if(bUseFallback)
                {
                    libraryPath = System.IO.Path.Combine(libraryPath, LibraryPath.sLibraryPath);
                }

                // Try load with the set library path
                LoadLibraryWithPath(libraryPath);
            }
            if (IsLoaded())
            {
                errorCode = PRIRORIO_SDK_ERR_SUCCESS;
            }
            return errorCode;
        }

        /// <summary>
        /// Returns null when nothing is loaded. The two request buffers are freed right after the
        /// native call, and the reply is copied into a managed string before being returned to the
        /// library.
        /// </summary>
        private String FnCallProcessMessage(String inMessage, String inMessageData)
        {
            String ret = null;
            if(mCallProcessMessage != null)
            {
                // Convert first
                IntPtr ptrMsg = CommonUtil.NativeUtf8FromString(inMessage);
                IntPtr ptrMessData = CommonUtil.NativeUtf8FromString(inMessageData);

                IntPtr ptrRetMsg = mCallProcessMessage(ptrMsg, ptrMessData);
                Marshal.FreeHGlobal(ptrMsg);
                Marshal.FreeHGlobal(ptrMessData);

                ret = CommonUtil.StringFromNativeUtf8(ptrRetMsg);
                mCallFreeMessage(ptrRetMsg);
            }
            return ret;
        }

        /// <summary>
        /// Loads lazily on each call. An empty reply is reported as
        /// PRIRORIO_SDK_ERR_CANNOT_LOAD_LIB, a reply without "_returnCode" as
        /// PRIRORIO_SDK_ERR_INVALID_MESSAGE, and only a reply with "_returnCode" triggers the
        /// AfterProcessMessage callback. outResult stays null when loading fails.
        /// </summary>
        public int ProcessMessage(String inMessage, JsonValue inMessageData, out JsonValue outResult)
        {
            int errorCode = Load();
            outResult = null;
            if (errorCode == PRIRORIO_SDK_ERR_SUCCESS)
            {
                CallCallback(CallbackType.BeforeProcessMessage, inMessageData);

                // Convert to string
                String retMsg = FnCallProcessMessage(inMessage, inMessageData.GetJsonString());

                if (String.IsNullOrEmpty(retMsg))
                {
                    errorCode = PRIRORIO_SDK_ERR_CANNOT_LOAD_LIB;
                }
                else
                {
                    outResult = JsonValue.FromJsonString(retMsg);
                    if (outResult.ContainsKey("_returnCode"))
                    {
                        errorCode = (int)outResult["_returnCode"];
                        CallCallback(CallbackType.AfterProcessMessage, outResult);
                    }
                    else
                    {
                        errorCode = PRIRORIO_SDK_ERR_INVALID_MESSAGE;
                    }
                }
            }
            return errorCode;
        }

        /// <summary>
        /// Arguments are read as name/value pairs, e.g. ("session_id", "abc", "_crashCount", "0")
        /// becomes {"session_id":"abc","_crashCount":"0"}; values stay strings and a trailing
        /// unpaired name is dropped.
        /// </summary>
        public int ProcessMessageWithArguments(String inMessage, out JsonValue outResult, params string[] args)
        {
            JsonValue parameters = new JsonValue();
            String paraName = null;
            foreach(String paraString in args)
            {
                if(paraName == null)
                {
                    paraName = paraString;
                }
                else
                {
                    parameters.Add(paraName, paraString);
                    paraName = null;
                }
            }
            return ProcessMessage(inMessage, parameters, out outResult);
        }
        #endregion
        #region Sindleton instance

        /// <summary>
        /// Singleton instance of two LibraryMessageSender instance, core library and UI library respectively.
        /// </summary>
        public sealed class LibraryMessageSenderInstance
        {
            /// <summary>
            /// Volatile so the unlocked first null check in Instance sees a fully constructed
            /// object.
            /// </summary>
            static volatile LibraryMessageSenderInstance instance;
            static Object syncRoot = new Object();
            private LibraryMessageSender coreSender;
            private LibraryMessageSender uiSender;

            LibraryMessageSenderInstance() { }

            static LibraryMessageSenderInstance Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                                instance = new LibraryMessageSenderInstance();
                        }
                    }

                    return instance;
                }
            }

            /// <summary>
            /// Creates the requested sender once, under syncRoot with a second check. The core
            /// sender targets "PrirorioSDKCore.dll" with suffix "_PrirorioSDKCore", and the UI
            /// sender targets "PrirorioSDKUI.dll" with "_PrirorioSDKUI".
            /// </summary>
            private LibraryMessageSender GetMessageSender(bool bCore = true)
            {
                LibraryMessageSender messageSender = bCore ? coreSender : uiSender;
                if (messageSender == null)
                {
                    lock (syncRoot)
                    {
                        messageSender = bCore ? coreSender : uiSender;
                        if (messageSender == null)
                        {
                            messageSender = new LibraryMessageSender(bCore ? "PrirorioSDKCore.dll" : "PrirorioSDKUI.dll", bCore?  "_PrirorioSDKCore" : "_PrirorioSDKUI");
                        }
                        if (bCore)
                        {
                            coreSender = messageSender;
                        }
                        else
                        {
                            uiSender = messageSender;
                        }
                    }
                }
                return messageSender;
            }

            /// <summary>
            /// For sending message to PRIRORIO C++ Core library.
            /// </summary>
            public static LibraryMessageSender GetLibraryMessageSender
            {
                get
                {
                    return Instance.GetMessageSender(true);
                }
            }

            /// <summary>
            /// For sending message to PRIRORIO C++ UI library.
            /// </summary>
            public static LibraryMessageSender GetUILibraryMessageSender
            {
                get
                {
                    return Instance.GetMessageSender(false);
                }
            }
        }
        #endregion
    }
}
