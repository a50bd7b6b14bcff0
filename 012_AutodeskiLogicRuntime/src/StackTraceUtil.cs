/*
 * Walks the current call stack to detect whether execution is nested inside a parameter-change
 * event handler, which it recognises by a void method with a fixed parameter signature.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Autodesk.iLogic.Runtime {
    class StackTraceUtil {
        private StackTraceUtil() {

        }

        static public bool RunningUnderParameterChange() {
            StackTrace stackTrace = new StackTrace(false);
            int numOfFrames = stackTrace.FrameCount;
            // Skips up to 6 innermost frames while keeping at least 6 to scan, clamped at 0: 20
            // frames skip 6, 10 frames skip 4, and 5 frames skip none.
            int methodsToDiscard = 6;
            if(methodsToDiscard > numOfFrames - 6) {
                methodsToDiscard = numOfFrames - 6;
            }
            if(methodsToDiscard < 0) methodsToDiscard = 0;
            bool runningUnderParameterChange = false;
            for(int i = methodsToDiscard; i < numOfFrames; i++) {
                StackFrame frame = stackTrace.GetFrame(i);
                MethodBase frameMethod = frame.GetMethod();
                string asString = frameMethod.ToString();
                // Matches the text form of the method from MethodBase.ToString; the loop keeps
                // scanning after a match, and the result is only ever set to true.
                if(asString.StartsWith("Void") &&  
                    asString.Contains("(Inventor._Document, Inventor.Parameter, Inventor.EventTimingEnum, Inventor.NameValueMap, Inventor.HandlingCodeEnum ByRef)")) {
                    runningUnderParameterChange = true;
                }
            }
            return runningUnderParameterChange;
        }
    }
}
