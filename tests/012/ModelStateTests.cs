/*
 * Tests switching model states through CadDoc and ModelStateOperations on in-memory Inventor
 * documents. A state can be named directly or by a localized primary alias registered in the
 * server's LanguageTools. The tests also cover the errors for substitute states, documents without
 * states, factory members, suppressed occurrences and unknown names. Further checks cover
 * ModelStatesGlobalScope and the capture expression chosen by the software version.
 */
using System;
using Autodesk.iLogic.Runtime;
using Inventor;
using Xunit;

namespace Tests.P012
{
    public class ModelStateTests
    {
        private readonly InventorServerObject server = new InventorServerObject();

        /// <summary>
        /// Adds three states in the order primary, ordinary, substitute, and returns them so tests
        /// can inspect the Inventor objects.
        /// </summary>
        private static AssemblyDocument Factory(out ModelState primary, out ModelState big, out ModelState substitute)
        {
            var asm = new AssemblyDocument { DisplayName = "Frame" };
            primary = asm.ComponentDefinition.ModelStates.Add("Primary", ModelStateTypeEnum.kPrimaryModelStateType);
            big = asm.ComponentDefinition.ModelStates.Add("Big");
            substitute = asm.ComponentDefinition.ModelStates.Add("Simple", ModelStateTypeEnum.kSubstituteModelStateType);
            return asm;
        }

        [Fact]
        public void ActiveModelStateSwitchesByNameOrPrimaryAlias()
        {
            var asm = Factory(out ModelState primary, out ModelState big, out ModelState substitute);
            // The alias has to be registered before a name is resolved against it.
            server.LanguageTools.OtherPrimaryModelStateStrings.Add("Hauptmodell");
            var thisDoc = new CadDoc(asm, (InventorServer)server);
            thisDoc.ActiveModelState = "Big";
            Assert.Equal("Big", thisDoc.ActiveModelState);
            // Asking again for the state that is already active doesn't activate it a second time,
            // so the count stays 1.
            thisDoc.ActiveModelState = "Big";
            Assert.Equal(1, big.ActivateCount);
            // The alias resolves to the state of primary type, and the getter reports its real
            // name.
            thisDoc.ActiveModelState = "Hauptmodell";
            Assert.Equal("Primary", thisDoc.ActiveModelState);

            // A substitute state is refused with InvalidOperationException, while an unknown name
            // gives ArgumentException.
            Assert.Equal("The active model state cannot be switched to a substitute state in a document that is inherited into a context. 'ThisDoc.ActiveModelState()' fails for state 'Simple'.",
                Assert.Throws<InvalidOperationException>(() => thisDoc.ActiveModelState = "Simple").Message);
            Assert.Equal("ThisDoc.ActiveModelState failed. Model state Small was not found in Frame.",
                Assert.Throws<ArgumentException>(() => thisDoc.ActiveModelState = "Small").Message);
        }

        [Fact]
        public void ActiveModelStateIsRefusedWhereThereAreNone()
        {
            var drawing = new DrawingDocument { DisplayName = "Sheet set" };
            // A drawing reads as an empty string but refuses any assignment.
            Assert.Equal(string.Empty, new CadDoc(drawing).ActiveModelState);
            Assert.Throws<InvalidOperationException>(() => new CadDoc(drawing).ActiveModelState = "A");
            var plain = new PartDocument { DisplayName = "Pin" };
            Assert.Equal("ThisDoc.ActiveModelState fails. The document 'Pin' is a part without model states.",
                Assert.Throws<InvalidOperationException>(() => new CadDoc(plain).ActiveModelState = "A").Message);
            // Setting a factory document makes the part a factory member, which gets its own
            // refusal.
            var member = new PartDocument { DisplayName = "Pin.ipt" };
            member.ComponentDefinition.FactoryDocument = new PartDocument();
            Assert.Equal("ThisDoc.ActiveModelState is not supported in Pin.ipt. The document is a member of a model states factory.",
                Assert.Throws<InvalidOperationException>(() => new CadDoc(member).ActiveModelState = "A").Message);
            // Null input gives null rather than an exception.
            Assert.Null(ModelStateOperations.GetActiveModelStateNameWithNoExceptions(null));
        }

        [Fact]
        public void ComponentModelStateRetriesWithTheLocalizedPrimaryName()
        {
            var factory = Factory(out _, out _, out _);
            // A member definition whose factory is the assembly built above, with its own copies
            // of the primary and Big states.
            var memberDef = new AssemblyComponentDefinition(new AssemblyDocument());
            memberDef.FactoryDocument = factory;
            memberDef.ModelStates.Add("Primary", ModelStateTypeEnum.kPrimaryModelStateType);
            memberDef.ModelStates.Add("Big");
            var occ = new ComponentOccurrence { Name = "Frame:1", Definition = memberDef };
            server.LanguageTools.OtherPrimaryModelStateStrings.Add("Hauptmodell");

            // The alias is resolved to Primary on the occurrence as well, and the caller's name
            // prefixes every error message.
            ModelStateOperations.SetActiveModelStateName(occ, "Hauptmodell", server, "Component.ActiveModelState");
            Assert.Equal("Primary", occ.ActiveModelState);
            Assert.Equal("Component.ActiveModelState failed. Model state Tiny was not found in Frame:1.",
                Assert.Throws<ArgumentException>(() => ModelStateOperations.SetActiveModelStateName(occ, "Tiny", server, "Component.ActiveModelState")).Message);
            // Suppression is reported before the name is looked up.
            occ.Suppressed = true;
            Assert.Equal("Component.ActiveModelState cannot determine the model states of Frame:1. Frame:1 is suppressed.",
                Assert.Throws<InvalidOperationException>(() => ModelStateOperations.SetActiveModelStateName(occ, "Big", server, "Component.ActiveModelState")).Message);

            // An occurrence whose definition has no factory document is refused.
            var notMember = new ComponentOccurrence { Name = "Pin:1", Definition = new PartComponentDefinition(new PartDocument()) };
            Assert.StartsWith("Component.ActiveModelState() fails. Model states can only be set",
                Assert.Throws<InvalidOperationException>(() => ModelStateOperations.SetActiveModelStateName(notMember, "Big", server, "Component.ActiveModelState")).Message);
        }

        [Fact]
        public void GlobalScopeEditsAllMembersAndRestores()
        {
            var asm = Factory(out _, out _, out _);
            ModelStates states = asm.ComponentDefinition.ModelStates;
            // While the scope lives, edits apply to all members, and after Dispose the scope is
            // back to the active member.
            using (new ModelStatesGlobalScope(asm))
                Assert.Equal(MemberEditScopeEnum.kEditAllMembers, states.MemberEditScope);
            Assert.Equal(MemberEditScopeEnum.kEditActiveMember, states.MemberEditScope);
        }

        [Fact]
        public void PrimaryNameCaptureExpressionDependsOnTheRelease()
        {
            var names = new ModelStateNameUtils(server);
            // For the primary name the default server gives the LanguageTools expression, and any
            // other name gives null.
            Assert.Equal("ThisServer.LanguageTools.CurrentPrimaryModelStateString", names.GetExpressionForCapture("Primary"));
            Assert.Null(names.GetExpressionForCapture("Big"));
            // With major version 26, a newly built instance returns an expression that reads the
            // first model state's name.
            server.SoftwareVersion.Major = 26;
            Assert.Equal("ThisDoc.Document.ComponentDefinition.ModelStates(1).Name", new ModelStateNameUtils(server).GetExpressionForCapture("Primary"));
            // An empty string is not taken as a primary name.
            Assert.False(names.IsPrimaryModelStateName(""));
        }
    }
}
