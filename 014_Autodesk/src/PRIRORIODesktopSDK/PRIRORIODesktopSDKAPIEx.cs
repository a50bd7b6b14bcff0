using System;
using System.ComponentModel;
using Newtonsoft.Json.Linq;
using Autodesk.PRIRORIODesktopSDK.Facets;
using Autodesk;

namespace Autodesk.PRIRORIODesktopSDK
{
    /// <summary>
    /// <para> The Autodesk SDK provides a simple set of C APIs to connect, set, and send telemetry data to Autodesk reporting server. </para> 
    /// <para> Data sent via this interface allows PRIRORIO to obtain deep insights into important software usage, audience size, and KPI trends. Data compliance and distribution fall in line with industry standards. </para> 
    /// <para> To learn how the API works, start by reviewing the samples that exist for each available language. The samples are designed to be simple, providing template code to guide developers. The samples can be found through the git repository. </para>
    /// | Sample      | Description |
    /// |:-------------|:------------|
    /// | <b>CPPSample</b> | Demonstrate how to call PRIRORIO library with C++. |
    /// | <b>CSharpSample</b> | Demonstrate how to call PRIRORIO library with C#.Net. |
    /// | <b>VBNetSample</b> | Demonstrate how to call PRIRORIO library with VB.Net. |
    /// | <b>QtSample</b> | Demonstrate how to call PRIRORIO library with QT. |
    /// <para> Other considerations: </para> 
    /// <para>1.The VBNetSample is recommended for developers working with VB.Net. </para> 
    /// <para>2.The CPPSample is recommended for developers working with C or C++. </para> 
    /// <para>3.Developers working with C#, CSharpSample is recommended. </para> 
    /// <para>4.Developers working with Qt, QtSample is recommended. </para>
    /// <para> If the basic samples are not deep enough, use the UISample and WPFUISampleCSharp to dig deeper. </para>
    /// </summary>
    public partial class PRIRORIODesktopSDKAPI
    {
        #region Option in/out handling

        /// <summary>
        /// Key of the preferences in the opt in message.
        /// </summary>
        private const String kPrirorioOptinPreferences = "preferences";

        /// <summary>
        /// OptIn value. This is the entry of all option in/out about if collection.
        /// </summary>
        public const String kPrirorioOptin = "optIn";
        #endregion

        #region Testing/Enabling with out testing environment
        /// <summary>
        /// <para>Bool value. True to enable. False to disable callback for jason data after done JsonUser and the metadata of the testing request</para>
        /// <para> Under certain enabling situation, if collection is enabled, PrirorioSDK will trigger the callback giving user data and metadata for debugging. </para> 
        /// </summary>
        public const String PRIRORIO_SDK_Testing_EnableCallback = "Testing_EnableCallback";

        /// <summary>
        /// True to enable.False to disable callback for jason data after bing encrypted with JsonUser for upload
        /// </summary>
        public const String PRIRORIO_SDK_Testing_EnableCallback_BeforeFilter = "Testing_EnableCallback_JsonUser";

        /// <summary>
        /// Bool value. Indicate if PrirorioSDK go to Autodesk PROD directory for refreshed white list rule.
        /// </summary>
        public const String PRIRORIO_SDK_Testing_EnableWhitelistDownload = "Testing_EnableWhitelistDownload";

        /// <summary>
        /// Bool value. Indicate if PrirorioSDK do upload data.
        /// </summary>
        public const String PRIRORIO_SDK_Testing_EnableUpload = "Testing_EnableUpload";

        /// <summary>
        /// String value. Indicate the local white list rule file folder.
        /// </summary>
        public const String PRIRORIO_SDK_Testing_WhitelistFolder = "Testing_WhitelistFolder";

        /// <summary>
        /// Bool value. Indicate to block optin/out related API. This is a proof-by-time threat model mitigation for stop malware to auto-optin PRIRORIO SDK.
        /// No longer work for PRIRORIO SDK 3.1.45.0 and above., but still here for build back-ward compatible
        /// </summary>
        public const String PRIRORIO_SDK_Testing_BlockingOptinAPIs = "Testing_BlockOptin";
        #endregion

        /// <summary>
        /// Function delegate for testing callback.
        /// </summary>
        /// <param name="jsonData"></param>
        /// <param name="userData"></param>
        /// <param name="metaData"></param>
        /// <returns></returns>
        public delegate Int32 TestingCallback(JsonValue jsonData, Object userData, JsonValue metaData);

        /// <summary>
        /// Get library message sender to call C library to support
        /// </summary>
        /// <returns></returns>
        internal static LibraryMessageSender GetLibraryMessageSender()
        {
            return LibraryMessageSender.LibraryMessageSenderInstance.GetLibraryMessageSender;
        }

        /// <summary>
        /// Get library message sender to call C library to support
        /// </summary>
        /// <returns></returns>
        internal static LibraryMessageSender GetUILibraryMessageSender()
        {
            return LibraryMessageSender.LibraryMessageSenderInstance.GetUILibraryMessageSender;
        }

        #region Initial/telemetry

        /// <summary>
        /// Set the library, DLL, path the PRIRORIO's SDK will set up to
        /// </summary>
        /// <param name="inLibraryPath">should be full path to the C++ prirorio sdk library file or folder</param>
        /// <returns></returns>
        public static Int32 SetLibraryPath(String inLibraryPath)
        {
            return LibraryMessageSender.SetLibraryPath(inLibraryPath);
        }

        /// <summary>
        /// <para> Call once per session and place this code in the main program flow where program starts when PRIRORIO SDK UI menu is loaded. </para>
        /// <para> This function can be executed only after PRIRORIO shared library is successfully loaded.</para>
		/// <para> Remove all session files left by the previous session with crash. If this function is called again whle the process is alive, de-init all sessions as step one. </para>
        /// </summary>
        /// <param name="product"></param>
        /// <param name="sessionID"></param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIODesktopSDKAPI"/></returns>
        public static Int32 Initialize(Facets.Product product, out String sessionID)
        {
            JsonValue input = product.Build();
            sessionID = null;
            JsonValue output = null;
            Int32 retValue = GetLibraryMessageSender().ProcessMessage(SDK_Function_Initialize, input, out output);
            if (retValue == PRIRORIO_SDK_ERR_SUCCESS)
            {
                sessionID = (String)output[SDK_Session_ID];
            }
            return retValue;
        }

        /// <summary>
        /// <para> Call this function to log an event to PRIRORIO SDK. This function can be executed only after PRIRORIO shared library is successfully loaded. </para> 
        /// <para> Remove all session files left by the previous session with crash. If this function is called again whle the process is alive, de-init all sessions as step one. </para>
        /// </summary>
        /// <param name="inSessionID">Session identifier for every session of the product</param>
        /// <param name="coreFacet">This is the core facet that must be provided.  </param>
        /// <param name="moreDataJson">
        /// <para>Options parameter is a list of additional facets, provided in JSON format. For example, The additional parameter might be provided as the a JsonValue object: </para>
        /// <code>{ prirorio_facets : [{facets-1}, {facets-2}, ... {facets-N}] , configuration : { ... }}</code>
        /// <para> Configuration obeys normal schema rules, and is generally comprised of fields defined in enqueue message. </para>
        /// <para> In the Configuration, you will need to use the taxonomy to configure setting for pass into the call, that are considered to be up to the developer. Use the configuration to perform any task to set up the data, including:</para>
        /// <para>Adding geolocation message handling (provide a location for an existing IP Address)</para>
        /// <para>anonymity handling</para>
        /// <para>bulk node meta data augmentation</para>
        /// <para>adding facet schema metadata to the package (typically as a list of facets and their correpsonding schema version)</para>
        /// <para>And so on. The collection of SDK and the server side include the ability to add compliance, as well as utility-oriented features, to the SDK to simplify the server work for data preparation.</para>
        /// </param>
        /// <returns>Return 0 for no error. Error code can be found at PRIRORIO SDK side <see cref="PRIRORIODesktopSDKAPI"/>. United CER cloud service has more return PRIRORIO error code <see cref="PRIRORIOUptOptAPIStatus"/></returns>
        public static Int32 TrackEvent(String inSessionID, Core coreFacet, JsonValue moreDataJson = null)
        {
            JsonValue messageData = coreFacet.Build();
            if (messageData.Count == 0)
            {
                return PRIRORIO_SDK_ERR_INVALID_ARGUMENTS;
            }
            messageData.Add(SDK_Session_ID, inSessionID);
            if (moreDataJson != null && moreDataJson.Count > 0)
            {
                messageData[SDK_Shared_MoreData] = moreDataJson;
            }
            JsonValue retDataValue;
            return GetLibraryMessageSender().ProcessMessage(SDK_Function_TrackEvent, messageData, out retDataValue);
        }

        /// <summary>
        /// Check if telemetry data is collected for certain job.
        /// </summary>
        /// <param name="session_id">Session identifier for every session of the product</param>
        /// <param name="facetFieldName">The core facet name, e.g. product_id, to indicate the job has the core facet name e.g. product_id, and core facet value</param>
        /// <param name="facetFieldValue">The core facet value, e.g. Revit_12.34, to indicate the job has the core facet name e.g. product_id, and core facet value</param>
        /// <param name="moreData">More facets for filtering. prirorio_facets is a list of JSON message contains facets in instance name facet_configuration.</param>
        /// <returns></returns>
        public static Int32 IsCollectionEnabled(String session_id, String facetFieldName, String facetFieldValue, JsonValue moreData = null)
        {
            JsonValue input = JsonValue.Clone(null);
            if (moreData != null && moreData.Count > 0)
            {
                input[SDK_Shared_MoreData] = moreData;
            }
            input[SDK_Session_ID] = session_id;
            JsonValue messageData = input.GetObject<JsonValue>(SDK_Shared_MoreData, true);
            messageData[facetFieldName] = facetFieldValue;
            JsonValue output;
            return GetLibraryMessageSender().ProcessMessage(SDK_Function_IsCollectionEnabled, input, out output);
        }

        /// <summary>
        /// <para> De-initializes the current session when no more tracking is needed. </para>
        /// <para> This function can be executed only after PRIRORIO shared library is successfully loaded. </para>
        /// </summary>
        /// <param name="session_id">Session identifier for every session of the product</param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIODesktopSDKAPI"/></returns>
        public static Int32 UnInitialize(String session_id)
        {
            JsonValue outResult;
            return GetLibraryMessageSender().ProcessMessageWithArguments(SDK_Function_UnInitialize, out outResult, SDK_Session_ID, session_id);
        }

        /// <summary>
        /// <para> Flushes any accumulated tracking data to reduce latency. Executing this API will immediately collect all currently-recorded tracking events and place them on the upload queue. </para>
        /// <para> This function must be executed only after PRIRORIO shared library is successfully loaded. </para>
        /// </summary>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIODesktopSDKAPI"/></returns>
        public static Int32 FlushEvent()
        {
            if (GetLibraryMessageSender().IsLoaded())
            {
                JsonValue outResult;
                return GetLibraryMessageSender().ProcessMessageWithArguments(SDK_Function_FlushEvent, out outResult);
            }
            else
            {
                // Do not flush event when prirorio is not loaded
                return PRIRORIO_SDK_ERR_SUCCESS;
            }
        }
        #endregion

        #region OptIned APIs

        /// <summary>
        /// Get if current user is OptIned.
        /// </summary>
        /// <returns>Return the OptIn setting. False means OptOut.</returns>
		[Obsolete("IsOptedIn() is deprecated, please use IsOptedIn(JsonValue).")]
        public static bool IsOptedIn()
        {
            return IsOptedIn(null) == PRIRORIO_SDK_ERR_SUCCESS;
        }

        /// <summary>
        /// Get if current user is OptIned.
        /// </summary>
        /// <param name="optInMetric">Optional. Output current OptIn setting for the given user.</param>
        /// <returns>Return the OptIn setting. False means OptOut.</returns>
        public static Int32 IsOptedIn(JsonValue optInMetric)
        {
            JsonValue result = optInMetric;
            int status = IsOptedIn(ref result);
            // The caller keeps its own object: the output replaces its content.
            JObject target = (JToken)optInMetric as JObject;
            if (target != null && result != null && result != optInMetric)
            {
                target.RemoveAll();
                target.Merge((JToken)result);
            }
            return status;
        }

        /// <summary>
        /// Get if current user is OptIned.
        /// </summary>
        /// <param name="optInMetric">Optional. Output current OptIn setting for the given user.</param>
        /// <returns>Return the OptIn setting. False means OptOut.</returns>
        public static Int32 IsOptedIn(ref JsonValue optInMetric)
        {
            if(optInMetric != null && optInMetric.IsNull) 
            {
                optInMetric = true;
            }
            JsonValue input = optInMetric != null? optInMetric : new JsonValue();
            JsonValue output;
            
            int status = GetLibraryMessageSender().ProcessMessage(SDK_Function_IsOptedIn, input, out output);
            if(optInMetric != null && output != null)
            {
                optInMetric = optInMetric.ContainsKey(SDK_User_ID) ? output : output.GetObjectForKey<JsonValue>(kPrirorioOptinPreferences);
            }
            return status;
        }

        /// <summary>
        /// Set the given user's OptIn status.
        /// </summary>
        /// <param name="bOptInStatus">True for OptIn, False for Optput</param>
        [Obsolete("SetOptedIn(bool) is deprecated, please use SetOptedIn(JsonValue).")]
        public static Int32 SetOptedIn(bool bOptInStatus)
        {
            JsonValue messageData = new JsonValue();
            messageData[SDK_Preferences_OptInStatus] = bOptInStatus;
            return SetOptedIn(messageData);
        }

        /// <summary>
        /// <para> Use this callback to accept user opt-out condition before uploading, even if user opted-in cloud-side previously. SDK stores any metrics and only sends after user has provided consent.
        /// <br></br>Example: Set OptIn false for user 1234: TrackingImplementsAPIs.SetOptedIn({"userID": "1234","OptIN": false})</para> 
        /// </summary>
        /// <param name="optInMetric">Filtering the opt in for. Normally define user by login's user id. <paramref name="optInMetric"/> can be define as 
        /// <para>{"userID":"UserLoginID","OptIN":true/false}</para>
        /// <para>Call back with </para>
        /// <para>{{"userID":"UserLoginID","DADialogShown":true/false,"preferences":{"OptIN":true/false}}}</para>
        /// <para>Note:After optedout by client, corresponding user data is deleted in the database.</para>
        /// </param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIODesktopSDKAPI"/></returns>
        public static Int32 SetOptedIn(JsonValue optInMetric)
        {
            JsonValue messageData = new JsonValue();
            if (optInMetric.ContainsKey("OptIN"))
            {
                messageData = optInMetric;
            }
            else
            if (optInMetric.Count > 0)
            {
                messageData[kPrirorioOptinPreferences] = optInMetric;
            }
            else
            {
                messageData = optInMetric;
            }
            return GetLibraryMessageSender().ProcessMessage(SDK_Function_SetOptedIn, messageData, out messageData);
        }

        /// <summary>
        /// Get if the DA information dialog is showed to uer.
        /// Driver should call this API before SetDADialogShown and DisplayDADialog.
        /// </summary>
        /// <returns>True/False to indicate if DA dialog is shown.</returns>
        public static bool IsDADialogShown()
        {
            bool bDADialogShown = false;
            JsonValue outResult;
            if (GetLibraryMessageSender().ProcessMessageWithArguments(SDK_Function_IsDADialogShown, out outResult) == PRIRORIO_SDK_ERR_SUCCESS)
            {
                bDADialogShown = (bool)outResult["DialogShown"];
            }
            return bDADialogShown;
        }

        /// <summary>
        /// Set if the DA information dialog is showed to uer.
        /// Driver should call this API the DA dialog is showed.
        /// </summary>
        /// <param name="bDADialogShown">True indicates informatio has been shown.</param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIODesktopSDKAPI"/></returns>
        [Obsolete("SetDADialogShown(bool) is deprecated, please use SetDADialogShown(bool, JsonValue).")]
        public static Int32 SetDADialogShown(bool bDADialogShown)
        {
            return SetDADialogShown(bDADialogShown, null);
        }

        /// <summary>
        /// Set if the DA information dialog is showed to user.
        /// Driver should call this API the DA dialog is showed.
        /// </summary>
        /// <param name="bDADialogShown">True indicates informatio has been shown.</param>
        /// <param name="optInMetric">Opt in information of user id, name and email.</param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIOCaveatAndOptInStatus"/></returns>
        public static Int32 SetDADialogShown(bool bDADialogShown, JsonValue optInMetric)
        {
            JsonValue messageData = new JsonValue();
            messageData["DialogShown"] = bDADialogShown;
            if (optInMetric != null)
            {
                messageData[kPrirorioOptinPreferences] = optInMetric;
            }
            return GetLibraryMessageSender().ProcessMessage(SDK_Function_SetDADialogShown, messageData, out messageData);
        }

        /// <summary>
        /// <para>Get the Strings for DA dialog. Called by SDK UI samples. Use in the samples A.2.11 CSharpSample,
        /// A.2.12 WPFUISampleCSharp, A.3.2 CPPSample, A2.14 UISample.</para>
        /// <para>This function can be executed only after PRIRORIO shared library is successfully loaded.</para>
        /// </summary>
        /// <param name="inLocale">Locale to be used.</param>
        /// <param name="outDialogStrings">Output dialog string in certain locate</param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIOUptOptAPIStatus"/></returns>
        public static Int32 GetDADialogStrings(String inLocale, out JsonValue outDialogStrings)
        {
            return GetLibraryMessageSender().ProcessMessageWithArguments(SDK_Function_GetDADialogStrings, out outDialogStrings, SDK_Shared_Locale, inLocale);
        }
        #endregion

        #region Installer/Uninstaller

        /// <summary>
        /// Mark the DLL to be updated.
        /// For installer that calls this mode:
        /// 1/ If callee is installer, the module should be marked as ForceUpdate to support future upgrade
        /// 2/ If callee is not installer, the module should not be marked as ForceUpdate and will be loaded as normal case
        /// 
        /// It should only be called once when do installation/update.
        /// 
        /// </summary>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIODesktopSDKAPI"/></returns>
        public static Int32 SetInstallerMode()
        {
            JsonValue outResult;
            return GetLibraryMessageSender().ProcessMessageWithArguments(SDK_Function_SetInstallerMode, out outResult);
        }
        #endregion
        #region Other functions

        /// <summary>
        /// Another function that retrives the PRIRORIO SDK device ID .
        /// </summary>
        /// <param name="outDeviceID">Device id</param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIODesktopSDKAPI"/></returns>
        public static Int32 GetDeviceID(out String outDeviceID)
        {
            JsonValue outResult;
            Int32 status = GetLibraryMessageSender().ProcessMessageWithArguments(SDK_Function_GetDeviceID, out outResult);
            outDeviceID = outResult != null ? (String)outResult["deviceID"] : null;
            return status;
        }

        /// <summary>
        /// Another function that retrives the PRIRORIO SDK device ID. The difference between this one and regular is, the ID is being encrypted with spcific method used in CER SDK.
        /// By using the API, the driver is copy&amp;paste the code directly without additional coding from CER
        /// </summary>
        /// <param name="outDeviceID"></param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIODesktopSDKAPI"/></returns>
        public static Int32 GetCERDeviceID(out String outDeviceID)
        {
            JsonValue outResult;
            Int32 status = GetLibraryMessageSender().ProcessMessageWithArguments(SDK_Function_GetCERDeviceID, out outResult);
            outDeviceID = outResult != null ? (String)outResult["deviceID"] : null;
            return status;
        }

        /// <summary>
        /// Get Sha256 hash value of specific input.
        /// </summary>
        /// <param name="inputData">input data buffer to be hashed</param>
        /// <param name="outSha256">output hexdecimal string format of the hash value</param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIODesktopSDKAPI"/></returns>
        public static Int32 GetSHA256Hash(byte[] inputData, out String outSha256)
        {
            JsonValue inResult = new JsonValue();
            inResult["size"] = inputData == null? 0 : inputData.Length;
            IntPtr ptrData = CommonUtil.UnmanagedPtrFromBytes(inputData);
            inResult["data"] = String.Format("0X{0:X8}",ptrData.ToInt64());
            JsonValue outResult;
            int retValue = GetLibraryMessageSender().ProcessMessage("GetSHA256Hash", inResult, out outResult);
            outSha256 = outResult != null ? (String)outResult["sha256"] : null;
            CommonUtil.FreeUnmanagedPtr(ptrData);
            return retValue;
        }

        /// <summary>
        /// Get Sha256 hash value of specific input string.
        /// </summary>
        /// <param name="inString">Input string to be hashed</param>
        /// <returns>Hex-decimal string format of the hash value.</returns>
        public static String GetSHA256Hash(String inString)
        {
            String ret;
            GetSHA256Hash(CommonUtil.ByteFromString(inString), out ret);
            return ret;
        }

        /// <summary>
        /// Just a API call used for end-point testing and support short specific duration support during user's work session
        /// </summary>
        /// <param name="session_id">Session identifier for every session of the product</param>
        public static bool SetHostProduct(String session_id)
        {
            JsonValue outResult;
            int retValue = GetLibraryMessageSender().ProcessMessageWithArguments(SDK_Function_SetHostProduct, out outResult, SDK_Session_ID, session_id);
            return retValue == PRIRORIO_SDK_ERR_SUCCESS;
        }

        /// <summary>
        /// Interface for the host process to notify the PRIRORIO SDK when process crash occurs. PRIRORIO SDK will track and upload the crash date, in C, at it's convenince.
        /// This API will simply record crash, but do not upload event immediately.
        /// </summary>
        /// <param name="session_id">Session identifier for every session of the product</param>
        /// <param name="crashCount">The crash count of the session of host process</param>
        /// <param name="uptime">Current utc + 00:00, Up time is the time when application starts work normally from current ShutDown</param>
        /// <param name="calUptime">Calculated Up time is the time which mapped OS activity algorithm calculates from current ShutDown</param>
        /// <param name="userGUID">The user GUID aka USER ID. </param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIODesktopSDKAPI"/></returns>
        public static Int32 OnCrash(
                String session_id,
                UInt32 crashCount = 0, Int64 uptime = 0, Int64 calUptime = 0,
                String userGUID = null)
        {
            JsonValue outResult;
            return GetLibraryMessageSender().ProcessMessageWithArguments(SDK_Function_OnCrash, out outResult, SDK_Session_ID, session_id, 
                SDK_Shared_CrashCount, crashCount.ToString(), SDK_Shared_Uptime, uptime.ToString(), SDK_Shared_CalUptime, calUptime.ToString(), SDK_Shared_User_GUID, userGUID);
        }

        /// <summary>
        /// According to MSDN, C API call with c# wrapper can bring performance hit. Only use this when driver has most of telemetry event happening at low rate.
        /// </summary>
        /// <param name="inUserData"></param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIODesktopSDKAPI"/></returns>
        public static Int32 SetUserInformation(Facets.User inUserData)
        {
            JsonValue messageData = inUserData.Build();
            JsonValue outValues;
            return GetLibraryMessageSender().ProcessMessage(SDK_Function_SetUserInformation, messageData, out outValues);
        }

        /// <summary>
        /// Displays the OPT-IN/OPT-OUT dialog in consistent language that has different translations
        /// </summary>
        /// <param name="inLocale">Language to be displayed</param>
        /// <param name="isActiveNotification">Indicate if active notification</param>
        /// <param name="mainWindow">The window handle to be used</param>
        /// <returns></returns>
        public static Int32 DisplayDADialog(String inLocale, bool isActiveNotification = false, IntPtr? mainWindow = null)
        {
            JsonValue messageData = new JsonValue();
            messageData["locale"] = inLocale;
            messageData["isActiveNotification"] = isActiveNotification;
            if(mainWindow != null)
            {
                messageData["mainWindow"] = mainWindow.Value.ToInt64();
            }

            JsonValue outValues;

            return GetUILibraryMessageSender().ProcessMessage("DisplayDADialog", messageData, out outValues);
        }

        /// <summary>
        /// HeartBeat for Machine & user base telemetry for measuring active user.
        /// Machine level heart beat will be called once when tool is launched.
        /// User level heart beat when user log-in and log-out.
        /// </summary>
        /// <param name="session_id">Session identifier for every session of the product</param>
        /// <param name="hbtype">Heart beat type with value either heart beat for machine level, or for user level</param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIODesktopSDKAPI"/></returns>
        public enum HeartBeatType
        {
            [Description("machine")]
            machine,
            [Description("user")]
            user
        }
        public static Int32 HeartBeat(String session_id, HeartBeatType hbtype)
        {
            JsonValue outResult;
            return GetLibraryMessageSender().ProcessMessageWithArguments(SDK_Function_HeartBeatT, out outResult, SDK_Session_ID, session_id, SDK_Function_Heartbeat_type, CommonUtil.GetEnumDescription(hbtype));
        }

        /// <summary>
        /// DisablePRIRORIO for temporary disable PRIRORIO, when bad things are happening on runtime.
        /// </summary>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIODesktopSDKAPI"/></returns>
        public static Int32 DisablePRIRORIO()
        {
            JsonValue outResult;
            return GetLibraryMessageSender().ProcessMessageWithArguments(SDK_Function_DisablePRIRORIO, out outResult);
        }

        /// <summary>
        /// Get the version number. Many times driver's product version doesn't exactly match to PRIRORIO SDK's version.
        /// So to add this method to check the version.
        /// 
        /// This function must be executed no matter PRIRORIO is loaded or not.
        /// This function is thread safe.
        /// </summary>
        /// <returns>The requested part or the full version of the PRIRORIO SDK, or of the given module.</returns>
        public enum VersionType
        {
            [Description("all")]
            All = 0,
            [Description("major")]
            Major = 1,
            [Description("minor")]
            Minor = 2,
            [Description("patch")]
            Patch = 3,
            [Description("build")]
            Build = 4
        }
        public static UInt64 GetVersion(VersionType type = VersionType.Major, String module = null, bool bFromADPSDKFolder = false)
        {
            if(String.IsNullOrEmpty(module))
            {
                switch(type)
                {
                    case VersionType.Major:
                        return ADPSDK_MAJOR_VERSION;
                    case VersionType.Minor:
                        return ADPSDK_MINOR_VERSION;
                    case VersionType.Patch:
                        return ADPSDK_PATCH_VERSION;
                    case VersionType.Build:
                        return ADPSDK_BUILD_VERSION;
                    case VersionType.All:
                        return CommonUtil.GetVersionFromParts(ADPSDK_MAJOR_VERSION, ADPSDK_MINOR_VERSION, ADPSDK_PATCH_VERSION,ADPSDK_BUILD_VERSION);
                }
            }
            // Will have to get the specific module's version number.
            JsonValue inResult = new JsonValue();
            inResult["type"] = (int)type;
            inResult["module"] = module;
            inResult["bFromADPSDKFolder"] = bFromADPSDKFolder;

            JsonValue outResult;
            GetLibraryMessageSender().ProcessMessage(SDK_Function_GetVersion, inResult, out outResult);
            return Convert.ToUInt64(outResult["version"]);
        }

        /// <summary>
        /// SetTestingFlags is the API that driver's QA can use to verify some scenarios that is kind of different from the normal way of calling PRIRORIO.
        /// The most powerful scenario is to call SetTestingFlags to enable callback for driver/tester to get additional information of
        /// 1/ Content uploaded
        /// 2/ The actual package uploaded
        /// </summary>
        /// <param name="upi1_product_id">UPI.Facet.Global: product_id</param>
        /// <param name="testingFlags">The testing flag are being setup here. Multiple flags can be place here.</param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIOApiStatus"/></returns>
        public static Int32 SetTestingFlags(String upi1_product_id, JsonValue testingFlags)
        {
            JsonValue flags = JsonValue.Clone(testingFlags);
            flags[SDK_Shared_ProductID] = upi1_product_id;
            return GetLibraryMessageSender().ProcessMessage(SDK_Function_SetTestingFlags, flags, out flags);
        }

        /// <summary>
        /// SetTestingCallback to support enable C-call back for driver QA to get additional data information of
        /// 1/ Content uploaded
        /// 2/ The actual package uploaded
        /// </summary>
        /// <param name="upi1_product_id">UPI.Facet.Global: product_id</param>
        /// <param name="callback">Driver/QA can define how to handle the data after this callback occurred.</param>
        /// <param name="userData">The user data can also place in the calllback to assist the processing.</param>
        /// <returns>Return 0 for no error. Error code can be found here <see cref="PRIRORIOApiStatus"/></returns>
        public static Int32 SetTestingCallback(String upi1_product_id, TestingCallback callback = null, Object userData = null)
        {
            return TestingCallbackManager.SetTestingCallback(upi1_product_id, callback, userData);
        }
        #endregion

        #region Facets functions

        /// <summary>
        /// Facets function delgate
        /// </summary>
        private const String SDK_Function_Initialize = "Initialize";
        private const String SDK_Function_UnInitialize = "UnInitialize";
        private const String SDK_Function_TrackEvent = "TrackEvent";
        private const String SDK_Function_FlushEvent = "FlushEvent";
        private const String SDK_Function_IsCollectionEnabled = "IsCollectionEnabled";
        private const String SDK_Function_IsOptedIn = "IsOptedIn";
        private const String SDK_Function_SetOptedIn = "SetOptedIn";
        private const String SDK_Function_IsDADialogShown = "IsDADialogShown";
        private const String SDK_Function_SetDADialogShown = "SetDADialogShown";
        private const String SDK_Function_GetDADialogStrings = "GetDADialogStrings";
        private const String SDK_Function_SetInstallerMode = "SetInstallerMode";
        private const String SDK_Function_GetDeviceID = "GetDeviceID";
        private const String SDK_Function_GetCERDeviceID = "GetCERDeviceID";
        private const String SDK_Function_SetHostProduct = "SetHostProduct";
        private const String SDK_Function_OnCrash = "OnCrash";
        private const String SDK_Function_SetUserInformation = "SetUserInformation";
        private const String SDK_Function_HeartBeatT = "HeartBeat";
        private const String SDK_Function_DisablePRIRORIO = "DisablePRIRORIO";
        private const String SDK_Function_GetVersion = "GetVersion";
        private const String SDK_Function_SetTestingFlags = "SetTestingFlags";

        /// <summary>
        /// parameter name in calling message
        /// </summary>
        private const String SDK_Session_ID = "session_id";
        private const String SDK_Preferences_OptInStatus = "OptIN";
        private const String SDK_Function_Heartbeat_type = "_type";

        private const String SDK_User_ID = "userId";
        private const String SDK_Shared_Locale = "locale";
        private const String SDK_Shared_MoreData = "_moreData";
        private const String SDK_Shared_ProductID = "product_id";
        private const String SDK_Shared_User_GUID = "_userGUID";
        private const String SDK_Shared_CrashCount = "_crashCount";
        private const String SDK_Shared_Uptime = "_uptime";
        private const String SDK_Shared_CalUptime = "_calUptime";
        #endregion


    }
}
