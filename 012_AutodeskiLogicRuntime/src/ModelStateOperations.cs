/*
 * Gets and sets the active model state of documents and component occurrences, turning each kind
 * of failure into an exception with a localized message that names the caller. For documents, the
 * code rejects drawings and member documents, finds the ModelStates of a factory, matches the name
 * exactly, and otherwise accepts a primary name in any language. For occurrences, it tries the
 * name, retries with the localized name, and only then checks why the change failed so it can pick
 * the exception.
 */
using Inventor;
using System;
using System.Globalization;

namespace Autodesk.iLogic.Runtime {
    public class ModelStateOperations {

        /// <summary>
        /// Drawings have no model state, so they report an empty string instead of reading
        /// ModelStateName.
        /// </summary>
        internal static string GetActiveModelStateName(Document doc, string callerName) {
            if (doc.DocumentType == DocumentTypeEnum.kDrawingDocumentObject) {
                return string.Empty;
            }
            return doc.ModelStateName;
        }

        /// <summary>
        /// Swallows every exception, so null signals a failed read as distinct from an empty name.
        /// </summary>
        public static string GetActiveModelStateNameWithNoExceptions(Document doc) {
            try {
                return doc.ModelStateName;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Checks run in order: drawings throw, then member documents throw, then parts or
        /// assemblies that are not factories throw.
        /// </summary>
        internal static void SetActiveModelStateName(Document doc, string name,
                                                        InventorServer server, string callerName) {
            var diType = doc.DocumentType;
            if (diType == DocumentTypeEnum.kDrawingDocumentObject) {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    Runtime.Resources.ExceptionMsgs.CannotSetModelStateInDrawing,
                    callerName, doc.DisplayNameExt()));
            }

            // Stays null for document types other than part or assembly, and the method then
            // returns without doing anything.
            ModelStates modelStates = null;
            if(diType == DocumentTypeEnum.kPartDocumentObject) {
                var partDef = ((doc as PartDocument).ComponentDefinition);
                if(partDef.IsModelStateMember) {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        Runtime.Resources.ExceptionMsgs.CannotSetModelStateInMemberDocument,
                        callerName, doc.DisplayNameExt()));
                }
                if(partDef.IsModelStateFactory) {
                    modelStates = partDef.ModelStates;
                } else {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        Runtime.Resources.ExceptionMsgs.PartHasNoModelStates,
                        callerName,doc.DisplayNameExt()));
                }
            }

            if(diType == DocumentTypeEnum.kAssemblyDocumentObject) {
                var asmDef = ((doc as AssemblyDocument).ComponentDefinition);
                if(asmDef.IsModelStateMember) {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        Runtime.Resources.ExceptionMsgs.CannotSetModelStateInMemberDocument,
                        callerName, doc.DisplayNameExt()));
                }
                if(asmDef.IsModelStateFactory) {
                    modelStates = asmDef.ModelStates;
                } else {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        Runtime.Resources.ExceptionMsgs.AssemblyHasNoModelStates,
                        callerName, doc.DisplayNameExt()));
                }
            }

            if(modelStates != null) {
                foreach(ModelState ms in modelStates) {
                    // A case-sensitive exact match on the stored name comes before any language
                    // fallback.
                    if(ms.Name == name) {
                        // Only assemblies refuse substitute model states; a part may activate any
                        // matching state.
                        if(diType == DocumentTypeEnum.kAssemblyDocumentObject) {
                            if(ms.ModelStateType == ModelStateTypeEnum.kSubstituteModelStateType) {
                                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                                    Runtime.Resources.ExceptionMsgs.DocumentCannotSwitchToSubstitute,
                                    callerName, name));
                            }
                        }
                        // Activate is skipped when the state is already active.
                        if(modelStates.ActiveModelState != ms) {
                            ms.Activate();
                        }
                        return;
                    }
                }

                // Reached only when no state has exactly this name. A name recognised as primary
                // in any language selects whichever state has the primary type.
                ModelStateNameUtils modelStateNameUtils = new ModelStateNameUtils(server);
                if(modelStateNameUtils.IsPrimaryModelStateName(name)) {
                    if(modelStates.ActiveModelState.ModelStateType == ModelStateTypeEnum.kPrimaryModelStateType) {
                        return; // The default model state is already active
                    } else {
                        foreach(ModelState ms in modelStates) {
                            if(ms.ModelStateType == ModelStateTypeEnum.kPrimaryModelStateType) {
                                ms.Activate();
                                return;
                            }
                        }
                    }
                }
                // Neither an exact name nor a recognised primary name matched.
                throw new ArgumentException(
                    string.Format(
                        CultureInfo.CurrentCulture, Runtime.Resources.ExceptionMsgs.ModelStateNotFoundInDocument,
                        callerName, name, doc.DisplayNameExt()));
            }

        }

        /// <summary>
        /// Accepts a name for an occurrence; failures are examined only after the direct set fails.
        /// </summary>
        public static void SetActiveModelStateName(
            ComponentOccurrence occ, string name,
            InventorServer server, string callerName) {

            Exception lastException = null;
            try {
                occ.ActiveModelState = name;
                return;
            } catch(Exception ex) {
                // The retry with the localized name runs only when localization changes the name,
                // for example a primary name given in another language.
                string localizedName =
                    new ModelStateNameUtils(server).GetLocalizedName(name);
                if (localizedName == name) {
                    // lastException holds the most recent failure. After a retry, this is the
                    // retry's exception.
                    lastException = ex;
                } else {
                    try {
                        occ.ActiveModelState = localizedName;
                        return;
                    } catch(Exception retryException) {
                        lastException = retryException;
                    }
                }
            }

            // Diagnostics run in a fixed order (suppressed, virtual, not a member, name exists),
            // so the first matching cause decides the exception.
            if(occ.Suppressed) {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    Runtime.Resources.ExceptionMsgs.CannotReadModelStatesInSuppressedComponent,
                    callerName, occ.Name));
            }

            var definition = occ.Definition;

            if(definition is VirtualComponentDefinition) {
                throw new InvalidOperationException(
                    string.Format(CultureInfo.CurrentCulture,
                        Runtime.Resources.ExceptionMsgs.CannotSetModelStateVirtualComponent,
                        callerName, occ.Name));
            }

			// throwException: true is passed through to ModelStateUtils.IsModelStateMember.
			if (!ModelStateUtils.IsModelStateMember(occ, throwException: true)) {
				throw new InvalidOperationException(
					string.Format(CultureInfo.CurrentCulture,
						Runtime.Resources.ExceptionMsgs.CannotSetModelStateInComponentNotMember,
						callerName, occ.Name));
			}

			// The name exists in the definition, so the failure had another cause, and the last
			// caught exception is kept as the inner exception. Only the name as given is compared
			// here, not the localized one.
			foreach (ModelState ms in ModelStateUtils.GetModelStates(definition)) {
                if(ms.Name == name) {
                    throw new InvalidOperationException(
                        string.Format(CultureInfo.CurrentCulture,
                            Runtime.Resources.ExceptionMsgs.CannotSetModelStateInComponentGeneralFailure,
                            callerName, name, occ.Name),
						lastException);
                }
            }

            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture, Runtime.Resources.ExceptionMsgs.ModelStateNotFoundInComponent,
                    callerName, name, occ.Name));
        }
    }
}
