/*
 * Disposable scope that switches a factory part or assembly's MemberEditScope to kEditAllMembers
 * for the length of a using block and restores the saved scope on Dispose. Documents that are not
 * factory parts or assemblies leave _modelStates null, and the scope then does nothing.
 */
using Inventor;

namespace Autodesk.iLogic.Runtime {
	public class ModelStatesGlobalScope : System.IDisposable {
		private readonly Document _doc;
		private readonly ModelStates _modelStates;
		private readonly MemberEditScopeEnum _savedEditScope;
		private bool _disposed;

		public ModelStatesGlobalScope(Document document) {
			_doc = document;

			if (document is PartDocument partDoc) {
				var partDef = partDoc.ComponentDefinition;
				if (partDef.IsModelStateFactory) {
					_modelStates = partDef.ModelStates;
				}
			} else if (document is AssemblyDocument asmDoc) {
				var asmDef = asmDoc.ComponentDefinition;
				if (asmDef.IsModelStateFactory) {
					_modelStates = asmDef.ModelStates;
				}
			}

			if (_modelStates != null) {
				_savedEditScope = _modelStates.MemberEditScope;
				if (_modelStates.MemberEditScope != MemberEditScopeEnum.kEditAllMembers) {
					_modelStates.MemberEditScope = MemberEditScopeEnum.kEditAllMembers;
				}
			}
		}

		public void Dispose() {
			if (!_disposed) {
				// The _disposed flag makes repeated Dispose calls harmless; the scope is written
				// back only if it changed.
				if (_modelStates != null && _modelStates.MemberEditScope != _savedEditScope) {
					_modelStates.MemberEditScope = _savedEditScope;
				}
				_disposed = true;
			}
		}
	}
}
