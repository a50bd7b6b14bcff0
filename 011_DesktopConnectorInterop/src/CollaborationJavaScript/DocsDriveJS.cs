/*
 * Exposes one shared BIMDocs drive to JavaScript through attributed callbacks that each take a
 * JSON argument string and return a JSON result string built by ConverterUtils.ToJSONResult. Every
 * callback does its work on a thread-pool task through Execute, which opens a wrapper, checks
 * availability, runs the callback's lambda and turns failures into result codes, while
 * cancellations still reach the caller. Folder listings pass through
 * ConvertItemsWithExtraInfomation, which fetches property values, handles server files apart from
 * other items and fills in lock status. A static bag of cancellation token sources ties
 * listFolderContents, the thumbnail and property lookups and the Escape-key check together, so
 * starting a new listing or pressing Escape cancels work already running.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.DesktopConnector.API;
using CollaborationInterop.Shell;
using CollaborationJavaScript.Models;
using CollaborationJavaScript.Utils;
using DesktopConnectorInterop;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.AutoCAD.ApplicationServices;
using Document = Autodesk.AutoCAD.ApplicationServices.Document;
using CollaborationUtils;

namespace CollaborationJavaScript
{
    using AppHomeInterop.Resources;

    public class DocsDriveJS : DesktopConnectorDrive
    {

        /// <summary>
        /// Lazy singleton created on the first read of Instance; Lazy's default thread-safe mode
        /// builds only one instance even when callbacks start on several threads at once.
        /// </summary>
        private static readonly Lazy<DocsDriveJS> lazy = new Lazy<DocsDriveJS>(() => new DocsDriveJS());
        /// <summary>
        /// Shared by all callbacks: newTaskCancellationToken adds sources, cancelExistingTasks
        /// cancels and removes them, and mainTaskCancellationToken reuses one; a concurrent bag is
        /// used because callbacks run on pool threads at the same time.
        /// </summary>
        private static readonly ConcurrentBag<CancellationTokenSource> _cancelTokenSources = new ConcurrentBag<CancellationTokenSource>();
        public static DocsDriveJS Instance { get { return lazy.Value; } }

        private DocsDriveJS() //Private constructor prevents accidental instantiation and ensures static instantiation element is initlized before accessing data
        {
            // The drive type set here is what every GetPropertyDefinitions call in this class
            // passes.
            DriveType = DriveType.BIMDocs;
        }

        /// <summary>
        /// Win32 key-state query, used by isESCPressed so a worker thread can poll the keyboard
        /// without a message loop.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern short GetAsyncKeyState(int vKey);

        [JavaScriptCallback("listAccounts")]
        public static async Task<string> GetAccounts(string args)
        {
            // Accounts are the child folders of the drive root; if the drive or its root is null
            // the result is still Success, with an empty string as payload.
            var result = await Task.Run(() => Instance.Execute(dc =>
            {
                var jItems = "";
                var drive = Instance.Drive;
                if (drive != null && drive.Root != null)
                {
                    var items = dc.GetChildFolders(drive.Root.Id);
                    var jsItems = Instance.ConvertItemsWithExtraInfomation(dc, items);
                    jItems = jsItems.ToJSON();
                }
                return ConverterUtils.ToJSONResult(ReturnCode.Success, jItems);
            }));
            return result;
        }

        [JavaScriptCallback("getWorkspaceRootFolder")]
        public static async Task<string> GetWorkspaceRootFolder(string args)
        {
            var result = await Task.Run(() => Instance.Execute(dc =>
            {
                var workspaceLocation = string.Empty;
                var drive = Instance.Drive;
                if (drive != null)
                {
                    workspaceLocation = drive.WorkspaceLocation;
                }
                return ConverterUtils.ToJSONResult(ReturnCode.Success, workspaceLocation.ToJSON());
            }));
            return result;
        }

        [JavaScriptCallback("listProjectsByAccount")]
        public static async Task<string> GetProjectsByAccount(string args)
        {
            var result = await Task.Run(() => Instance.Execute(dc =>
            {
                // A malformed args string throws a JsonException, which Execute turns into
                // InputParameterInvalid.
                var argsObj = JsonConvert.DeserializeAnonymousType(args, new { id = "" });
                var path = ConverterUtils.ConvertIdToPath(argsObj.id);
                // An account id converts to a path with a single segment, for example "Acct";
                // "Acct\Proj" splits into 2 and is rejected here.
                if (path.Split('\\').Length != 1)
                {
                    return ConverterUtils.ToJSONResult(ReturnCode.InputParameterInvalid, "Parameter Error: id is not about an account.");
                }
                var items = dc.GetFolderContents(Instance.Drive.Id, argsObj.id);
                var jsItems = Instance.ConvertItemsWithExtraInfomation(dc, items);
                return ConverterUtils.ToJSONResult(ReturnCode.Success, jsItems.ToJSON());
            }));
            return result;
        }

        [JavaScriptCallback("listTopFoldersByProject")]
        public static async Task<string> GetTopFoldersByProject(string args)
        {
            var result = await Task.Run(() => Instance.Execute(dc =>
            {
                var argsObj = JsonConvert.DeserializeAnonymousType(args, new { id = "" });
                var path = ConverterUtils.ConvertIdToPath(argsObj.id);
                // Only a project id passes, i.e. a path of exactly two segments such as
                // "Acct\Proj"; an account ("Acct") or a deeper folder is rejected.
                if (path.Split('\\').Length != 2)
                {
                    return ConverterUtils.ToJSONResult(ReturnCode.InputParameterInvalid, "Parameter Error: id is not about an account's project.");
                }
                var items = dc.GetFolderContents(Instance.Drive.Id, argsObj.id);
                IEnumerable<JSItem> jsItems = Instance.ConvertItemsWithExtraInfomation(dc, items);
                return ConverterUtils.ToJSONResult(ReturnCode.Success, jsItems.ToJSON());
            }));
            return result;
        }

        [JavaScriptCallback("listFolderContents")]
        public static async Task<string> GetFolderContents(string args)
        {
            // Cancels every registered source first, so a listing still in progress, and any
            // thumbnail or property lookup sharing its token, stops before the new token is
            // registered.
            cancelExistingTasks();
            var cancellationToken = newTaskCancellationToken();
            // The token given to Task.Run only matters if it is cancelled before the task starts;
            // then the await throws TaskCanceledException to the caller instead of returning JSON.
            // Once running, the work is stopped through the token ConvertItemsWithExtraInfomation
            // reads, which is normally this one.
            var result = await Task.Run(() => Instance.Execute(dc =>
            {
                var argsObj = JsonConvert.DeserializeAnonymousType(args, new { id = "" });
                var items = dc.GetFolderContents(Instance.Drive.Id, argsObj.id);
                IEnumerable<JSItem> jsItems = Instance.ConvertItemsWithExtraInfomation(dc, items);
                return ConverterUtils.ToJSONResult(ReturnCode.Success, jsItems.ToJSON());
            }), cancellationToken);
            return result;
        }

        [JavaScriptCallback("listItemsLockStatus")]
        public static async Task<string> GetItemsLockStatus(string args)
        {
            var result = await Task.Run(() => Instance.Execute(dc =>
            {
                JObject jObj = JObject.Parse(args);
                // If "ids" is missing, SelectToken yields null and Select throws
                // ArgumentNullException, which Execute reports as DesktopConnectorApiError.
                IEnumerable<string> ids = jObj.SelectToken("ids").Select(s => s.ToObject<string>());
                IEnumerable<LockStatus> locks = dc.GetLockStatus(Instance.Drive.Id, ids);

                // Zip pairs ids and statuses by position, so this relies on GetLockStatus
                // answering in request order; the result has as many entries as the shorter
                // sequence.
                IEnumerable<JSLockStatus> jLocks = ids.Zip(locks, (id, status) => status.ToJSObject(id));
                return ConverterUtils.ToJSONResult(ReturnCode.Success, jLocks.ToJSON());
            }));
            return result;
        }

        [JavaScriptCallback("getItemThumbnail")]
        public static async Task<string> GetItemThumbnail(string args)
        {
            // Reuses the main token rather than cancelling others, so a new listFolderContents
            // call or an Escape press also abandons pending thumbnail requests; if the bag is
            // empty a new source is created and registered.
            var cancellationToken = mainTaskCancellationToken();
            var result = await Task.Run(() => Instance.Execute(dc =>
                                      {
                                          var argsObj = JsonConvert.DeserializeAnonymousType(args, new { workspacePath = "" });
                                          if (string.IsNullOrEmpty(argsObj.workspacePath))
                                          {
                                              return ConverterUtils.ToJSONResult(ReturnCode.InputParameterInvalid,
                                                                  "getItemThumbnail: Empty string passed as parameter.");
                                          }
                                          // Checked before and after the thumbnail fetch; the
                                          // OperationCanceledException thrown passes through
                                          // Execute and faults the awaited task.
                                          cancellationToken.ThrowIfCancellationRequested();
                                          var thumbnail = ThumbnailProvider.GetThumbnail(argsObj.workspacePath);
                                          cancellationToken.ThrowIfCancellationRequested();
                                          // An empty thumbnail is returned as is, without the
                                          // data-URL prefix.
                                          if (!string.IsNullOrEmpty(thumbnail))
                                          {
                                              // The base64 string needs to be prefixed with this static string to be further processed
                                              thumbnail = "data:image/png;base64," + thumbnail;
                                          }
                                          return ConverterUtils.ToJSONResult(ReturnCode.Success, thumbnail.ToJSON());
                                      }), cancellationToken);
            return result;
        }


        [JavaScriptCallback("getItemProperty")]
        public static async Task<string> GetItemProperty(string args)
        {
            var cancellationToken = mainTaskCancellationToken();
            var result = await Task.Run(() => Instance.Execute(dc =>
                                                {
                                                    var argsObj = JsonConvert.DeserializeAnonymousType(args, new { workspacePath = "", propertyId = "" });
                                                    // Both the path and the property id are required;
                                                    // either being null or empty gives
                                                    // InputParameterInvalid.
                                                    if (string.IsNullOrEmpty(argsObj.workspacePath) || string.IsNullOrEmpty(argsObj.propertyId))
                                                    {
                                                        return ConverterUtils.ToJSONResult(ReturnCode.InputParameterInvalid,
                                                                    "getItemProperty: Empty string passed as parameter.");
                                                    }
                                                    cancellationToken.ThrowIfCancellationRequested();
                                                    IEnumerable<WorkspacePathToItemResult> itemResults = dc.GetItemsByWorkspacePaths(new string[] { argsObj.workspacePath });

                                                    cancellationToken.ThrowIfCancellationRequested();
                                                    List<PropertyDefinition> propDefs = dc.GetPropertyDefinitions(Instance.DriveType);
                                                    cancellationToken.ThrowIfCancellationRequested();
                                                    // Definitions are narrowed to the requested id, so
                                                    // an id that no definition has asks for no
                                                    // properties and normally leads to the
                                                    // ResourceNotFound result below.
                                                    var propValues = dc.GetProperties(itemResults.Select(s => s.Item.Id), propDefs.Select(s => s.Id).Where(id => id == argsObj.propertyId));
                                                    cancellationToken.ThrowIfCancellationRequested();
                                                    var propVal = propValues.FirstOrDefault();
                                                    // Only the first returned value is used, even if the
                                                    // path resolved to more than one item.
                                                    if (propVal != null)
                                                    {
                                                        return ConverterUtils.ToJSONResult(ReturnCode.Success, propVal.ToJSObject().ToJSON());
                                                    }
                                                    return ConverterUtils.ToJSONResult(ReturnCode.ResourceNotFound,
                                                                "getItemProperty: Property not found: " + argsObj.propertyId);
                                                }), cancellationToken);
            return result;
        }

        [JavaScriptCallback("listItemPropertyDefinitions")]
        public static async Task<string> GetItemPropertyDefinitions(string arg)
        {
            var result = await Task.Run(() => Instance.Execute(dc =>
            {
                List<PropertyDefinition> propDefs = dc.GetPropertyDefinitions(Instance.DriveType);

                // A null definition list is reported as an expected API error rather than being
                // serialized.
                if (propDefs == null)
                {
                    return ConverterUtils.ToJSONResult(ReturnCode.DesktopConnectorApiExpectedError, "Failed to get property definitions.");

                }
                IEnumerable<JSPropertyDefinition> jsPropDefs = propDefs.ToJSObjects();
                return ConverterUtils.ToJSONResult(ReturnCode.Success, jsPropDefs.ToJSON());
            }));
            return result;
        }



        [JavaScriptCallback("areFilesInDesktopConnectorDrive")]
        public static async Task<string> AreFilesInDesktopConnectorDrive(string args)
        {
            var result = await Task.Run(() => Instance.Execute(dc =>
            {
                JObject jObj = JObject.Parse(args);
                IEnumerable<string> filePaths = jObj.SelectToken("filePaths").Select(s => s.ToObject<string>());
                // Uses the static wrapper method rather than dc; the result maps each given path
                // to whether it lies in the workspace.
                IDictionary<string, bool> dict = DesktopConnectorApiWrapper.AreFilesInWorkspace(filePaths);
                return ConverterUtils.ToJSONResult(ReturnCode.Success, dict.ToJSON());
            }));
            return result;
        }

        /// <summary>
        /// Turns API items into JSItems with their property values and lock status; server files
        /// come first in the result, then folders and local files, whatever the input order. Stops
        /// early when the main token is cancelled and returns the items built so far.
        /// </summary>
        private IEnumerable<JSItem> ConvertItemsWithExtraInfomation(DesktopConnectorApiWrapper dc, IEnumerable<Autodesk.DesktopConnector.API.Item> items)
        {
            // When called from listFolderContents this is normally the token that call just
            // registered; from the account or project listings it may register a new one.
            var cancellationToken = mainTaskCancellationToken();
            var listActive = dc.GetPropertyDefinitions(DriveType);
            //hard code remove "LocalState"
            var localStateId = "LocalState";
            JSPropertyValue localstatePropValue = null;
            // LocalState is dropped from the requested definitions so its value is never fetched;
            // server files get a placeholder value marked LazyLoad instead.
            var localStatePropDef = listActive.Find(def => def.Id == localStateId);
            if (localStatePropDef != null)
            {
                listActive.Remove(localStatePropDef);
                localstatePropValue = new JSPropertyValue { LazyLoad = true };
            }

            IEnumerable<PropertyValue> values = dc.GetProperties(items.Select(s => s.Id), listActive.Select(s => s.Id));
            // Groups property values by item path, e.g. values for paths A, A, B become {A: [v1,
            // v2], B: [v3]}.
            Dictionary<string, List<PropertyValue>> dataValues = new Dictionary<string, List<PropertyValue>>();
            foreach (var propVal in values)
            {
                if (!dataValues.ContainsKey(propVal.RelativePath))
                {
                    List<PropertyValue> list = new List<PropertyValue>();
                    list.Add(propVal);
                    dataValues.Add(propVal.RelativePath, list);
                }
                else
                {
                    dataValues[propVal.RelativePath].Add(propVal);
                }
            }
            List<Autodesk.DesktopConnector.API.Item> onServerItems = new List<Autodesk.DesktopConnector.API.Item>();
            List<Autodesk.DesktopConnector.API.Item> onLocalItems = new List<Autodesk.DesktopConnector.API.Item>();
            // Split items into server files and the rest
            foreach (var item in items)
            {
                // Files that are on the server and are not folders go to onServerItems; folders
                // and all other items go to onLocalItems.
                List<Autodesk.DesktopConnector.API.Item> targetItems = item.IsOnServer && !item.IsFolder ? onServerItems : onLocalItems;
                targetItems.Add(item);
            }

            List<JSItem> jitems = new List<JSItem>();
            List<Tuple<JSItem, ItemId>> lockedItems = new List<Tuple<JSItem, ItemId>>();

            foreach (Autodesk.DesktopConnector.API.Item item in onServerItems)
            {
                JSItem jItem = item.ToJSObject();
                // Every server file must have at least one property value: a missing path throws
                // KeyNotFoundException, which Execute reports as DesktopConnectorApiError.
                List<PropertyValue> propValues = dataValues[item.RelativePath];
                jItem.Properties = propValues.ToJSObjects();
                if (localstatePropValue != null)
                {
                    // The same placeholder instance is shared by every server item.
                    jItem.Properties[localStateId] = localstatePropValue;
                }
                // Starts as NotLocked; only items whose IsLocked property is true are changed
                // below.
                jItem.LockStatus = new JSLockStatus()
                {
                    State = "NotLocked"
                };
                // "IsLocked" can be found among server items, "IsLocked" indicates this is a lockable item
                if (jItem.Properties.ContainsKey("IsLocked"))
                {
                    // A value that is not a bool becomes null and leaves the item NotLocked.
                    var isLocked = jItem.Properties["IsLocked"].Value as bool?;
                    if (isLocked == true)
                    {
                        lockedItems.Add(Tuple.Create(jItem, item.Id));
                        jItem.LockStatus.State = "LockedWithNoInformation";
                    }
                }
                jitems.Add(jItem);
                // Escape is polled after each item; pressing it cancels every registered source,
                // including this token, so the loop ends after the current item.
                if (isESCPressed())
                {
                    cancelExistingTasks();
                }
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }
            }

            // Locked items start as "LockedWithNoInformation", next find out each item's lock status
            if (lockedItems.Count > 0 && !cancellationToken.IsCancellationRequested)
            {
                // One batched lock-status request covers all locked items rather than one call per
                // item.
                IEnumerable<LockStatus> locks = dc.GetLockStatus(lockedItems.Select(s => s.Item2).AsEnumerable());
                foreach (var lockedItem in lockedItems)
                {
                    if (isESCPressed())
                    {
                        cancelExistingTasks();
                    }

                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }
                    // Statuses are matched by ItemId and the first match wins; an item with no
                    // match keeps LockedWithNoInformation. For example, with three locked items
                    // and two returned statuses, the third stays at that state.
                    List<LockStatus> list = locks.Where(lockItem => lockedItem.Item2.Equals(lockItem.ItemId)).ToList();
                    if (list.Count > 0)
                    {
                        lockedItem.Item1.LockStatus = list[0].ToJSObject(ConverterUtils.ConvertPathToId(lockedItem.Item1.RelativePath));
                    }
                }
            }

            // Folders and local files are included only when they have property values, and get
            // neither the LocalState placeholder nor a lock status.
            foreach (Autodesk.DesktopConnector.API.Item item in onLocalItems)
            {
                if (dataValues.ContainsKey(item.RelativePath))
                {
                    JSItem jItem = item.ToJSObject();
                    List<PropertyValue> propValues = dataValues[item.RelativePath];
                    jItem.Properties = propValues.ToJSObjects();
                    jitems.Add(jItem);
                }
            }
            return jitems;
        }

        /// <summary>
        /// Runs one callback with a fresh wrapper and turns failures into JSON results, so
        /// JavaScript receives a result string instead of an exception, apart from cancellations.
        /// </summary>
        private string Execute(Func<DesktopConnectorApiWrapper, string> func)
        {
            try
            {
                // A new wrapper per call, disposed when the callback returns or throws.
                using (var dc = Instance.getDesktopConnectorWrapper())
                {
                    // Called before the callback; any DesktopConnectorException from here or from
                    // the callback is mapped below.
                    dc.GetAvailability();
                    return func(dc);
                }
            }
            catch (JsonException ex)
            {
                // Bad JSON arguments become InputParameterInvalid with the parser's message.
                return ConverterUtils.ToJSONResult(ReturnCode.InputParameterInvalid, ex.Message);
            }
            catch (DesktopConnectorException ex)
            {
                // The exception's code serves both as the result code and to choose the localized
                // text in ToErrorJson.
                return ConverterUtils.ToJSONResult(ex.Code, ToErrorJson(ex.Code, ex.Error));
            }
            catch (TaskCanceledException ex)
            {
                // Cancellation is rethrown so the awaiting caller sees the cancelled task rather
                // than an error result.
                throw ex;
            }
            catch (OperationCanceledException ex)
            {
                throw ex;
            }
            catch
            {
                // Any other exception becomes a generic API error with localized text.
                return ConverterUtils.ToJSONResult(ReturnCode.DesktopConnectorApiError,
                                                   strings.DESKTOPCONNECTOR_EXCEPTION_APIEXCEPTION_TEXT);
            }
        }

        /// <summary>
        /// Overwrites the Text of the passed ErrorInfo in place with localized text for known codes
        /// and serializes it. Unlisted codes get the enum name, e.g. ResourceNotFound gives
        /// "ResourceNotFound".
        /// </summary>
        private static string ToErrorJson(ReturnCode errorCode, ErrorInfo errorInfo)
        {
            switch (errorCode)
            {
                case ReturnCode.DesktopConnectorRequiresUpdateError:
                case ReturnCode.DesktopConnectorForcedUpdateError:
                    errorInfo.Text = strings.DesktopConnectorRequireUpdateText;
                    break;
                case ReturnCode.DesktopConnectorNotRunningError:
                    errorInfo.Text = strings.DesktopConnectorNotRunningText;
                    break;
                case ReturnCode.DesktopConnectorNotInstalledError:
                    errorInfo.Text = strings.DesktopConnectorNotInstalledText;
                    break;
                case ReturnCode.DesktopConnectorApiError:
                    errorInfo.Text = strings.DESKTOPCONNECTOR_EXCEPTION_APIEXCEPTION_TEXT;
                    break;
                case ReturnCode.NoInternetConnectionError:
                    errorInfo.Text = strings.DESKTOPCONNECTOR_EXCEPTION_NOTCONNECTED_TEXT;
                    break;
                default:
                    errorInfo.Text = errorCode.ToString();
                    break;
            }
            return errorInfo.ToJSON();    
        }

        /// <summary>
        /// Cancel all running tasks and empty the cancellation token source bag
        /// </summary>
        public static bool cancelExistingTasks()
        {
            // Drains until empty; TryTake can fail when another thread takes the same source
            // first, leaving null, hence the null-conditional Cancel. Returns true in every case.
            while (!_cancelTokenSources.IsEmpty)
            {
                CancellationTokenSource cancelTokenSource = null;
                _cancelTokenSources.TryTake(out cancelTokenSource);
                cancelTokenSource?.Cancel();
            }
            return true;
        }

        /// <summary>
        /// Create a new task cancellation token, also keep the token in the cancellation token source bag
        /// </summary>
        public static CancellationToken newTaskCancellationToken()
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            // Registering the source makes it reachable by cancelExistingTasks and by later
            // mainTaskCancellationToken calls.
            _cancelTokenSources.Add(cancellationTokenSource);
            return cancellationTokenSource.Token;
        }
        /// <summary>
        /// Create a new task cancellation token, maintain only 1 main task cancellation token
        /// </summary>
        public static CancellationToken mainTaskCancellationToken()
        {
            // Returns a token from a source already in the bag, or creates and registers one when
            // the bag is empty; since cancelExistingTasks removes sources, the next call after a
            // cancellation gets a fresh, uncancelled token.
            return (_cancelTokenSources.Count > 0) ? _cancelTokenSources.ToArray()[0].Token : newTaskCancellationToken();
        }

        // Determine whether the Escape key is pressed
        public bool isESCPressed()
        {
            // 0x1B is the Win32 virtual-key code for Escape; any nonzero state counts as pressed.
            return (GetAsyncKeyState(0x1B) != 0);
        }
    }


}
