/*
 * Checks the SDK wrapper's UTF-8 marshalling helpers, then its API calls in two setups: with no
 * loadable core library, and with test methods standing in for the core's message functions. The
 * no-library tests point SetLibraryPath at a text file in a fresh temp folder. The message tests
 * use reflection to put ProcessMessage and FreeMessage below into the sender singleton's private
 * delegate fields, and set them back to null afterwards. Those methods share sMessage,
 * sMessageData and sReply as static state, so any test that changes sReply restores it in its
 * finally block.
 */
using System;
using System.IO;
using System.Reflection;
using Autodesk;
using Autodesk.PRIRORIODesktopSDK;
using Autodesk.PRIRORIODesktopSDK.Facets;
using Xunit;

namespace Tests.P014
{
    public class SdkTests
    {
        [Fact]
        public void Utf8MarshallingRoundTrips()
        {
            // The text mixes two-byte (ü, ß) and three-byte (東, 京, ✓) UTF-8 characters, so the
            // round trip covers multi-byte sequences and not just ASCII.
            const string text = "Grüße, 東京 ✓";
            IntPtr native = CommonUtil.NativeUtf8FromString(text);
            try
            {
                Assert.Equal(text, CommonUtil.StringFromNativeUtf8(native));
            }
            finally
            {
                // The native buffer is released in finally, so a failed assertion does not leak
                // it.
                CommonUtil.FreeUnmanagedPtr(native);
            }
        }

        [Fact]
        public void WithoutTheLibraryInitializeCannotLoadIt()
        {
            // The GUID suffix gives each run its own folder, so leftovers from earlier runs cannot
            // interfere.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p014-nosdk-" + Guid.NewGuid().ToString("N"))).FullName;
            string file = Path.Combine(folder, "PrirorioSDKCore.txt");
            File.WriteAllText(file, "");
            PRIRORIODesktopSDKAPI.SetLibraryPath(file);
            // SetLibraryPath takes a file path, but the assertion shows that what is stored is the
            // folder containing it.
            Assert.Equal(folder, LibraryPath.sLibraryPath);

            var product = new Product { ["product_id"] = "TEST" };
            // A failed load still returns through the out parameter, and it is left null.
            Assert.Equal(PRIRORIODesktopSDKAPI.PRIRORIO_SDK_ERR_CANNOT_LOAD_LIB, PRIRORIODesktopSDKAPI.Initialize(product, out string sessionId));
            Assert.Null(sessionId);
            // An empty Core facet is reported as invalid arguments rather than as a failed load.
            Assert.Equal(PRIRORIODesktopSDKAPI.PRIRORIO_SDK_ERR_INVALID_ARGUMENTS, PRIRORIODesktopSDKAPI.TrackEvent("s1", new Core()));
        }

        [Fact]
        public void WithoutTheLibraryIsOptedInAnswersCannotLoadIt()
        {
            PRIRORIODesktopSDKAPI.SetLibraryPath(Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p014-nosdk-" + Guid.NewGuid().ToString("N"))).FullName, "PrirorioSDKCore.txt"));
            var metric = new JsonValue();
            Assert.Equal(PRIRORIODesktopSDKAPI.PRIRORIO_SDK_ERR_CANNOT_LOAD_LIB, PRIRORIODesktopSDKAPI.IsOptedIn(metric));
            // A failed call leaves the caller's object as it was, still an empty "{}".
            Assert.Equal("{}", metric.GetJsonString());
        }

        // The core library's ProcessMessage/FreeMessage, played by the test: it keeps the message
        // and answers sReply (success by default).
        private static string sMessage, sMessageData, sReply = "{\"_returnCode\":0}";

        /// <summary>
        /// Both native strings are copied into managed strings before returning. The reply is a new
        /// UTF-8 buffer from the same CommonUtil helper that FreeMessage uses to release buffers.
        /// </summary>
        private static IntPtr ProcessMessage(IntPtr msg, IntPtr msgData)
        {
            sMessage = CommonUtil.StringFromNativeUtf8(msg);
            sMessageData = CommonUtil.StringFromNativeUtf8(msgData);
            return CommonUtil.NativeUtf8FromString(sReply);
        }

        private static void FreeMessage(IntPtr msg) => CommonUtil.FreeUnmanagedPtr(msg);

        // Hands the two calls above to the message sender; the returned action takes them back.
        private static Action PlayTheCore()
        {
            LibraryMessageSender sender = LibraryMessageSender.LibraryMessageSenderInstance.GetLibraryMessageSender;
            // The fields are looked up by their private names. If a name changes, GetField returns
            // null and SetValue below throws.
            FieldInfo process = typeof(LibraryMessageSender).GetField("mCallProcessMessage", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo free = typeof(LibraryMessageSender).GetField("mCallFreeMessage", BindingFlags.NonPublic | BindingFlags.Instance);
            process.SetValue(sender, Delegate.CreateDelegate(process.FieldType, typeof(SdkTests).GetMethod(nameof(ProcessMessage), BindingFlags.NonPublic | BindingFlags.Static)));
            free.SetValue(sender, Delegate.CreateDelegate(free.FieldType, typeof(SdkTests).GetMethod(nameof(FreeMessage), BindingFlags.NonPublic | BindingFlags.Static)));
            // The returned action resets both delegates to null, not to whatever they held before.
            return () => { process.SetValue(sender, null); free.SetValue(sender, null); };
        }

        [Fact]
        public void TrackEventSendsTheCoreFacetWithSessionAndMoreData()
        {
            Action stop = PlayTheCore();
            try
            {
                var core = new Core { ["event_name"] = "open", ["product_id"] = "TEST" };
                JsonValue more = JsonValue.FromJsonString("{\"prirorio_facets\":[{\"size\":\"große\"}]}");

                Assert.Equal(PRIRORIODesktopSDKAPI.PRIRORIO_SDK_ERR_SUCCESS, PRIRORIODesktopSDKAPI.TrackEvent("s1", core, more));

                Assert.Equal("TrackEvent", sMessage);
                // Trace: the core facet's two keys come first, then session_id from the "s1"
                // argument, then the extra JSON nested whole under _moreData, with "große"
                // unescaped.
                Assert.Equal("{\"event_name\":\"open\",\"product_id\":\"TEST\",\"session_id\":\"s1\",\"_moreData\":{\"prirorio_facets\":[{\"size\":\"große\"}]}}", sMessageData);
            }
            finally
            {
                stop();
            }
        }

        [Fact]
        public void IsOptedInGivesTheSettingInTheCallersObject()
        {
            Action stop = PlayTheCore();
            // The reply is set before the try, so the finally block always puts back the
            // success-only default.
            sReply = "{\"_returnCode\":0,\"userId\":\"u1\",\"preferences\":{\"OptIN\":false}}";
            try
            {
                var metric = new JsonValue();
                Assert.Equal(PRIRORIODesktopSDKAPI.PRIRORIO_SDK_ERR_SUCCESS, PRIRORIODesktopSDKAPI.IsOptedIn(metric));
                // With an empty object, only the reply's preferences object is copied into it.
                Assert.Equal("{\"OptIN\":false}", metric.GetJsonString());

                var user = new JsonValue { ["userId"] = "u1" };
                Assert.Equal(PRIRORIODesktopSDKAPI.PRIRORIO_SDK_ERR_SUCCESS, PRIRORIODesktopSDKAPI.IsOptedIn(user));
                Assert.Equal("{\"userId\":\"u1\"}", sMessageData);
                // With a non-empty object, that object is sent as the message data and then
                // receives the whole reply.
                Assert.Equal(sReply, user.GetJsonString());
            }
            finally
            {
                sReply = "{\"_returnCode\":0}";
                stop();
            }
        }
    }
}
