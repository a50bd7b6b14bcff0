/*
 * Covers the ribbon data manager and event manager. getValue returns host system variables in each
 * setting's own type, or null for unknown names; setValue through the manager leaves the variable
 * unchanged here, while the internal dictionary, reached by reflection, writes it. The event
 * manager calls global listeners before the listeners registered for the dispatched name, which
 * run in the order they were added. Initialize and Terminate load and unload the ribbon UI
 * application.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Runtime;
using Autodesk.RasterDesign.ApplicationServices;
using Xunit;

namespace Tests.P046
{
    public class RibbonDataTests
    {
        /// <summary>
        /// Logs each notification as its own name plus the variable name, so the order across
        /// listeners can be checked.
        /// </summary>
        private class Recorder : AeciIValueReactor
        {
            private readonly string name;
            private readonly List<string> log;
            public Recorder(string name, List<string> log) { this.name = name; this.log = log; }
            public void valueChange(string varName) => log.Add(name + ":" + varName);
        }

        /// <summary>
        /// A wrapper claiming a name that is already served, used only to provoke the duplicate
        /// refusal.
        /// </summary>
        private class Named : AeciIVariableWapper
        {
            public string[] valueNames() => new[] { "AutoCloseLoops" };
            public object getValue(string valueName) => null;
            public void setValue(string valueName, object value) { }
        }

        [Fact]
        public void ValuesAreTheHostVariablesInTheirOwnTypes()
        {
            CadHost.Host.Reset();
            Application.SetSystemVariable("AutoCloseLoops", 0);
            Application.SetSystemVariable("ClosedLoopsTol", 2.5);
            Application.SetSystemVariable("RubWidth", 7);
            // The 0 reads as false, the double and the int come back as set, DeleteVectorOption
            // reads Keep after the reset, and an unknown name reads as null.
            Assert.Equal(false, AeciRibbonDataManager.getValue("AutoCloseLoops"));
            Assert.Equal(2.5, AeciRibbonDataManager.getValue("ClosedLoopsTol"));
            Assert.Equal(7, AeciRibbonDataManager.getValue("RubWidth"));
            Assert.Equal(VectorOptions.Keep, AeciRibbonDataManager.getValue("DeleteVectorOption"));
            Assert.Null(AeciRibbonDataManager.getValue("NoSuchSetting"));
            // A second wrapper for a name already served is refused.
            Assert.Throws<ArgumentException>(() => AeciRibbonDataManager.addDataProvider(new Named()));
        }

        [Fact]
        public void SetValueWritesOnlyInTheDialogTesterProcess()
        {
            CadHost.Host.Reset();
            AeciRibbonDataManager.setValue("AutoCloseLoops", false);
            // The manager's write is not applied in this process, so the variable keeps its value
            // of 1.
            Assert.Equal((short)1, Application.GetSystemVariable("AutoCloseLoops"));
            // The dictionary behind it writes the variable through the wrapper.
            Type dictType = typeof(AeciRibbonDataManager).Assembly.GetType("Autodesk.RasterDesign.ApplicationServices.AeciRibbonDataDictionary");
            object dict = dictType.GetMethod("getInstance").Invoke(null, null);
            MethodInfo set = dictType.GetMethod("setValue");
            set.Invoke(dict, new object[] { "AutoCloseLoops", false });
            set.Invoke(dict, new object[] { "DeleteVectorOption", VectorOptions.Delete });
            // An unknown name is ignored without throwing.
            set.Invoke(dict, new object[] { "NoSuchSetting", 1 });
            Assert.Equal((short)0, Application.GetSystemVariable("AutoCloseLoops"));
            Assert.Equal(VectorOptions.Delete, AeciRibbonDataManager.getValue("DeleteVectorOption"));
            // A string given for a setting of another type fails its cast, which shows up as the
            // inner exception of the reflected call.
            var ex = Assert.Throws<TargetInvocationException>(() => set.Invoke(dict, new object[] { "RespectDisplayOrder", "yes" }));
            Assert.IsType<InvalidCastException>(ex.InnerException);
        }

        [Fact]
        public void EventsReachGlobalListenersFirstThenTheNamesChainInOrder()
        {
            var log = new List<string>();
            string name = "CenterSnap" + Guid.NewGuid().ToString("N"); // the chains live for the session
            AeciRibbonEventManager.addListener(new Recorder("a", log), name);
            AeciRibbonEventManager.addListener(new Recorder("b", log), name);
            AeciRibbonEventManager.addListener(new Recorder("other", log), name + "x");
            // Added last, yet called before the listeners for the name.
            AeciRibbonEventManager.addGlobalListener(new Recorder("g", log));
            AeciRibbonEventManager.dispatchEvent(name);
            Assert.Contains("g:" + name, log);
            Assert.Equal(new[] { "a:" + name, "b:" + name }, log.FindAll(s => !s.StartsWith("g:")));
            Assert.True(log.IndexOf("g:" + name) < log.IndexOf("a:" + name));
        }

        [Fact]
        public void InitializeAsksForTheRibbonModuleAndTerminateReleasesIt()
        {
            // Initialize adds AeciRibbonUiApi to the dynamic linker's loaded apps, and Terminate
            // removes it again.
            MgdApiArx.Initialize();
            Assert.Contains("AeciRibbonUiApi", SystemObjects.DynamicLinker.LoadedApps);
            MgdApiArx.Terminate();
            Assert.DoesNotContain("AeciRibbonUiApi", SystemObjects.DynamicLinker.LoadedApps);
        }
    }
}
