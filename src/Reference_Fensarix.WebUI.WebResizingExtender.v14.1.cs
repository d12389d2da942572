/*
 * Names shared by the extenders: client behavior type names, the behavior name, and embedded
 * resource names that ExtenderBase and WebResizingExtender pass to script descriptors and script
 * references.
 */
namespace Infragistics.WebUI {
    
    
    internal class AssemblyRef {
        
        internal const string BaseTypeName = "Infragistics.UI.ExtenderBase";
        
        internal const string ResizingTypeName = "Infragistics.UI.WebResizingExtender";
        
        internal const string ResizingBehaviorID = "Resizing_";
        
        internal const string BaseJS = "Infragistics.WebUI.ExtenderBase.BaseScript.js";
        
        internal const string ResizingJS = "Infragistics.WebUI.ResizingExtender.ResizingScript.js";
        
        /// <summary>
        /// Resolved through GetWebResourceUrl when HandleImage keeps its default value.
        /// </summary>
        internal const string ResizingHandleImage = "Infragistics.WebUI.ResizingExtender.ResizingHandle.gif";
        
        internal const string BaseResourceName = "Infragistics.WebUI.Strings";
    }
}
