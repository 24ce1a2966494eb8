/*
 * Wraps a COM ActiveX control in a Windows Forms AxHost so .NET code can place it on a form, call
 * its methods and receive its events. AxK3DVSAX gets the control's COM interface into ocx when
 * AxHost calls AttachInterfaces. Each public method then checks ocx, forwards its arguments
 * unchanged and returns the control's result. Events go the other way: CreateSink registers an
 * AxK3DVSAXEventMulticaster on the control's connection point. The control calls the sink's
 * DispId-tagged methods, and each one packs its arguments into an event-data object and calls the
 * matching internal Raise method on the wrapper, which fires the public .NET event.
 */
namespace AxObteRel {
    using System;
    using System.Windows.Forms;
    
    

    /// <summary>
    ///AxK3DVSAX - An ActiveX control wrapper for K3DVSAX Control.
    /// </summary>
    [System.ComponentModel.DefaultEvent("OnSelectionChanged")]
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{58975526-d596-4be5-b5af-21f9fefc55c6}")]
    public class AxK3DVSAX : System.Windows.Forms.AxHost {
        /// <summary>
        /// COM interface of the hosted control, set in AttachInterfaces. It is null before that
        /// runs or if the cast there fails, and every forwarding method throws
        /// InvalidActiveXStateException while it is null.
        /// </summary>
        private ObteRel._DK3DVSAX ocx;

        /// <summary>
        /// Sink object created in CreateSink. It holds a back-reference to this wrapper and
        /// receives the control's event calls.
        /// </summary>
        private AxK3DVSAXEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection to the control's _DK3DVSAXEvents connection point, used by DetachSink to
        /// disconnect. It stays null if CreateSink threw before assigning it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// AxHost creates the COM object from this class ID string, written without braces. It must
        /// name the same class as the ClsidAttribute on the type.
        /// </summary>
        public AxK3DVSAX() : 
                base("58975526-d596-4be5-b5af-21f9fefc55c6") {
            // Registers AboutBox as the method AxHost calls when an About box is requested for the
            // control.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// Fired by RaiseOnOnSelectionChanged when the control calls the sink with DispId 1. The
        /// sender passed to handlers is this wrapper, not the COM object.
        /// </summary>
        public event _DK3DVSAXEvents_OnSelectionChangedEventHandler OnSelectionChanged;

        /// <summary>
        /// Fired for sink DispId 2. The event data carries the menuItemId that the control
        /// reported.
        /// </summary>
        public event _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler OnCustomContextMenuItemSelected;

        /// <summary>
        /// Fired for sink DispId 3. The event data carries measurementType and numFloats exactly as
        /// the control sent them.
        /// </summary>
        public event _DK3DVSAXEvents_OnMeasurementFinishedEventHandler OnMeasurementFinished;

        /// <summary>
        /// Fired for sink DispId 4. The event data carries the host string, port and
        /// failed-heartbeat count.
        /// </summary>
        public event _DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler OnHeartbeatConnectionLost;

        /// <summary>
        /// Uses the plain EventHandler with empty EventArgs because the sink's OnHeartbeatExit
        /// callback takes no arguments.
        /// </summary>
        public event EventHandler OnHeartbeatExit;
        
        /// <summary>
        /// Every forwarding method below follows this pattern. A null ocx means the control is not
        /// attached, so an InvalidActiveXStateException naming the method is thrown. Otherwise the
        /// arguments go to the control untouched and its int result comes back without
        /// interpretation.
        /// </summary>
        public virtual int ValidateLicense(string sLicenseString) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ValidateLicense", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ValidateLicense(sLicenseString);
            return retVal;
        }
        
        /// <summary>
        /// The three settings values are passed through as given. No check of their combination
        /// happens on this side.
        /// </summary>
        public virtual int SetImporterSettings(ObteRel.PREFERRED_READING_MODE preferedReadingMode, ObteRel.TESSELATION_QUALITY tesselationQuality, ObteRel.IMPORTER_SETTINGS_EX importSettingsEx) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetImporterSettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetImporterSettings(preferedReadingMode, tesselationQuality, importSettingsEx);
            return retVal;
        }
        
        /// <summary>
        /// The exporter settings value is forwarded as is. Any effect on later ExportScene or
        /// ConvertFile calls is decided inside the control.
        /// </summary>
        public virtual int SetExporterSettings3DVS(ObteRel.EXPORTER_SETTINGS_3DVS exporterOptions3DVS) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetExporterSettings3DVS", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetExporterSettings3DVS(exporterOptions3DVS);
            return retVal;
        }
        
        /// <summary>
        /// ActivateMeasurement, ActivateTransformation, ActivateCuttingPlane, ActivateDimensioning,
        /// Activate3DMarkup and Delete3DMarkups all take INTERACTION_TYPE. This wrapper does not
        /// check which values suit which call.
        /// </summary>
        public virtual int ActivateMeasurement(ObteRel.INTERACTION_TYPE measurementType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ActivateMeasurement", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ActivateMeasurement(measurementType);
            return retVal;
        }
        
        /// <summary>
        /// The four float channels are forwarded without clamping or range checks, so any range the
        /// control expects must be kept by the caller.
        /// </summary>
        public virtual int SetNodeColor(string sNodeId, float fRed, float fGreen, float fBlue, float fAlpha) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetNodeColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetNodeColor(sNodeId, fRed, fGreen, fBlue, fAlpha);
            return retVal;
        }
        
        public virtual int ActivateTransformation(ObteRel.INTERACTION_TYPE transformationType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ActivateTransformation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ActivateTransformation(transformationType);
            return retVal;
        }
        
        public virtual int ActivateCuttingPlane(ObteRel.INTERACTION_TYPE cuttingPlaneType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ActivateCuttingPlane", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ActivateCuttingPlane(cuttingPlaneType);
            return retVal;
        }
        
        /// <summary>
        /// Returns a float value instead of an int status. The index is forwarded unchecked, so a
        /// bad index is handled, or not, by the control.
        /// </summary>
        public virtual float GetMeasurementResult(uint index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMeasurementResult", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float retVal = this.ocx.GetMeasurementResult(index);
            return retVal;
        }
        
        /// <summary>
        /// Returns whatever int the control reports. The wrapper keeps no copy of it.
        /// </summary>
        public virtual int GetProcessID() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetProcessID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetProcessID();
            return retVal;
        }
        
        /// <summary>
        /// The radius is forwarded unchanged. A zero or negative value is not rejected here.
        /// </summary>
        public virtual int NeighbourhoodSearch(float fRadius) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("NeighbourhoodSearch", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.NeighbourhoodSearch(fRadius);
            return retVal;
        }
        
        public virtual int ActivateDimensioning(ObteRel.INTERACTION_TYPE measurementType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ActivateDimensioning", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ActivateDimensioning(measurementType);
            return retVal;
        }
        
        public virtual int Activate3DMarkup(ObteRel.INTERACTION_TYPE markupType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Activate3DMarkup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Activate3DMarkup(markupType);
            return retVal;
        }
        
        /// <summary>
        /// Takes no arguments. The int result is the control's own and is not checked here.
        /// </summary>
        public virtual int SaveScreenshotToClipboard() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SaveScreenshotToClipboard", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SaveScreenshotToClipboard();
            return retVal;
        }
        
        public virtual int SaveSceneAs3DPDF(string sFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SaveSceneAs3DPDF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SaveSceneAs3DPDF(sFileName);
            return retVal;
        }
        
        /// <summary>
        /// Width and height are forwarded as given, with no check for zero or negative sizes.
        /// </summary>
        public virtual int SaveScreenshotToFile(string sFileName, int width, int height, ObteRel.SCREENSHOT_FORMAT screenshotFormat) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SaveScreenshotToFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SaveScreenshotToFile(sFileName, width, height, screenshotFormat);
            return retVal;
        }
        
        /// <summary>
        /// The method name is kept exactly as the control's interface spells it. Renaming it would
        /// break callers and the call into ocx.
        /// </summary>
        public virtual int DeativateAllInteraction() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DeativateAllInteraction", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.DeativateAllInteraction();
            return retVal;
        }
        
        public virtual int Delete3DMarkups(ObteRel.INTERACTION_TYPE deleteMarkupType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Delete3DMarkups", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Delete3DMarkups(deleteMarkupType);
            return retVal;
        }
        
        /// <summary>
        /// The target format is chosen only by the EXPORT_FORMAT argument. The file name is passed
        /// unaltered, extension included.
        /// </summary>
        public virtual int ExportScene(string sFileName, ObteRel.EXPORT_FORMAT exportFormat) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ExportScene", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ExportScene(sFileName, exportFormat);
            return retVal;
        }
        
        /// <summary>
        /// ConvertFile and ConvertFileBatch share the same signature and are forwarded identically.
        /// Any difference in behaviour lies in the control.
        /// </summary>
        public virtual int ConvertFile(string sFileNameInput, string sFileNameOutput, ObteRel.EXPORT_FORMAT exportFormat) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ConvertFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ConvertFile(sFileNameInput, sFileNameOutput, exportFormat);
            return retVal;
        }
        
        public virtual int ConvertFileBatch(string sFileNameInput, string sFileNameOutput, ObteRel.EXPORT_FORMAT exportFormat) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ConvertFileBatch", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ConvertFileBatch(sFileNameInput, sFileNameOutput, exportFormat);
            return retVal;
        }
        
        public virtual int ShowAll() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ShowAll();
            return retVal;
        }
        
        /// <summary>
        /// The int flag is forwarded as is. The wrapper does not map it to a bool.
        /// </summary>
        public virtual int ActivateCompare(int nActivate) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ActivateCompare", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ActivateCompare(nActivate);
            return retVal;
        }
        
        /// <summary>
        /// Unlike the other methods it returns nothing. AxHost also reaches it through the delegate
        /// registered in the constructor, so it throws there too if the control is not attached.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// The path is handed to the control as given. No file-existence check is made here.
        /// </summary>
        public virtual int OpenModel(string sFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("OpenModel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.OpenModel(sFileName);
            return retVal;
        }
        
        /// <summary>
        /// Start3DVS, Terminate, Show3DVS and the scene methods impose no call order in this
        /// wrapper. Any required sequence is enforced, or not, by the control.
        /// </summary>
        public virtual int Start3DVS() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Start3DVS", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Start3DVS();
            return retVal;
        }
        
        public virtual int Terminate() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Terminate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Terminate();
            return retVal;
        }

        /// <summary>
        /// CaptureView and RestoreView are separate calls. The wrapper stores no view state between
        /// them.
        /// </summary>
        public virtual int CaptureView() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CaptureView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.CaptureView();
            return retVal;
        }
        
        public virtual int RestoreView() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RestoreView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.RestoreView();
            return retVal;
        }
        
        public virtual int CloseModel() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CloseModel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.CloseModel();
            return retVal;
        }
        
        /// <summary>
        /// Node ids are plain strings passed through. Uniqueness and parent existence are not
        /// checked on this side.
        /// </summary>
        public virtual int AddNode(string sNodeId, string sParentNodeId, string sNodeName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AddNode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AddNode(sNodeId, sParentNodeId, sNodeName);
            return retVal;
        }
        
        public virtual int NewScene() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("NewScene", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.NewScene();
            return retVal;
        }
        
        /// <summary>
        /// Parent id, model path and new node id are forwarded in this order, which differs from
        /// AddNode, where the new id comes first.
        /// </summary>
        public virtual int ImportModelToNode(string sParentNodeId, string sModelPath, string sNewNodeId) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ImportModelToNode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ImportModelToNode(sParentNodeId, sModelPath, sNewNodeId);
            return retVal;
        }
        
        /// <summary>
        /// The sixteen floats go to the control in parameter order, fm00 to fm15. The wrapper
        /// neither reorders nor validates them.
        /// </summary>
        public virtual int SetTransform(string sNodeId, float fm00, float fm01, float fm02, float fm03, float fm04, float fm05, float fm06, float fm07, float fm08, float fm09, float fm10, float fm11, float fm12, float fm13, float fm14, float fm15) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetTransform", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetTransform(sNodeId, fm00, fm01, fm02, fm03, fm04, fm05, fm06, fm07, fm08, fm09, fm10, fm11, fm12, fm13, fm14, fm15);
            return retVal;
        }
        
        /// <summary>
        /// resetSelections is an int flag forwarded unchanged. It is not converted from bool.
        /// </summary>
        public virtual int SelectNode(string sNodeId, int resetSelections) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SelectNode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SelectNode(sNodeId, resetSelections);
            return retVal;
        }
        
        /// <summary>
        /// Returns a string from the control. The index is forwarded unchecked, and
        /// GetSelectionCount gives the count the caller can bound it by.
        /// </summary>
        public virtual string GetSelectionId(int nNummber) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetSelectionId", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetSelectionId(nNummber);
            return retVal;
        }
        
        public virtual int DeleteNode(string sNodeId) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DeleteNode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.DeleteNode(sNodeId);
            return retVal;
        }
        
        public virtual int ShowNode(string sNodeId, ObteRel.SHOW_NODE_OPTIONS nodeOptions) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowNode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ShowNode(sNodeId, nodeOptions);
            return retVal;
        }
        
        /// <summary>
        /// Each of the sixteen arguments is passed by reference straight into the COM call, so
        /// values the control writes land in the caller's variables. The caller's starting values
        /// are what the control sees on entry.
        /// </summary>
        public virtual int GetTransform(string sNodeId, ref float pfm00, ref float pfm01, ref float pfm02, ref float pfm03, ref float pfm04, ref float pfm05, ref float pfm06, ref float pfm07, ref float pfm08, ref float pfm09, ref float pfm10, ref float pfm11, ref float pfm12, ref float pfm13, ref float pfm14, ref float pfm15) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetTransform", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetTransform(sNodeId, ref pfm00, ref pfm01, ref pfm02, ref pfm03, ref pfm04, ref pfm05, ref pfm06, ref pfm07, ref pfm08, ref pfm09, ref pfm10, ref pfm11, ref pfm12, ref pfm13, ref pfm14, ref pfm15);
            return retVal;
        }
        
        public virtual int UpdateScene() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("UpdateScene", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.UpdateScene();
            return retVal;
        }
        
        public virtual int FitAll() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("FitAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.FitAll();
            return retVal;
        }
        
        /// <summary>
        /// Only the display name is passed. The node id the caller uses to refer to the node is a
        /// separate argument.
        /// </summary>
        public virtual int RenameNode(string sNodeId, string sNodeName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RenameNode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.RenameNode(sNodeId, sNodeName);
            return retVal;
        }
        
        public virtual int AlignView(ObteRel.ALIGN_VIEW_OPTIONS alignViewOptions) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AlignView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AlignView(alignViewOptions);
            return retVal;
        }
        
        public virtual int SetRenderMode(ObteRel.RENDER_MODE renderMode) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetRenderMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetRenderMode(renderMode);
            return retVal;
        }
        
        /// <summary>
        /// Returns the count the control reports at the moment of the call. A later
        /// OnSelectionChanged carries its own numSelected value.
        /// </summary>
        public virtual int GetSelectionCount() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetSelectionCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetSelectionCount();
            return retVal;
        }
        
        /// <summary>
        /// nOptions is an int forwarded as is. Its meaning is decided by the control.
        /// </summary>
        public virtual int DeSelectAll(int nOptions) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DeSelectAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.DeSelectAll(nOptions);
            return retVal;
        }
        
        public virtual int Show3DVS(int nShow) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Show3DVS", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Show3DVS(nShow);
            return retVal;
        }
        
        /// <summary>
        /// The wrapper keeps no record of added menu items, so removing by id relies on the caller
        /// tracking the ids it passed to AddContextMenuItem.
        /// </summary>
        public virtual int RemoveContextMenuItem(int nContextMenuId) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RemoveContextMenuItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.RemoveContextMenuItem(nContextMenuId);
            return retVal;
        }
        
        /// <summary>
        /// Both the label and the id are forwarded unchanged. Duplicate ids are not rejected here.
        /// </summary>
        public virtual int AddContextMenuItem(string sMenuItem, int nMenuItemId) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AddContextMenuItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AddContextMenuItem(sMenuItem, nMenuItemId);
            return retVal;
        }
        
        /// <summary>
        /// The mode is a free string, not an enum, so a misspelled value reaches the control
        /// unchecked.
        /// </summary>
        public virtual int SetSelectionMode(string sMode) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetSelectionMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetSelectionMode(sMode);
            return retVal;
        }
        
        /// <summary>
        /// Writes through the control to the given path. No overwrite check is made here.
        /// </summary>
        public virtual int WriteModel(string sFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("WriteModel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.WriteModel(sFileName);
            return retVal;
        }
        
        /// <summary>
        /// AxHost calls this to connect events. The multicaster must exist first because the cookie
        /// constructor hands it to the control's connection point for _DK3DVSAXEvents. Any
        /// exception is discarded, leaving the wrapper without events while its method calls are
        /// unaffected.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxK3DVSAXEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ObteRel._DK3DVSAXEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Reverses CreateSink by disconnecting the cookie. Exceptions here are discarded,
        /// including the case where cookie was never assigned.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the COM object exists. The cast to _DK3DVSAX is what makes ocx
        /// usable. If it throws, the exception is discarded, ocx stays null, and each forwarding
        /// method then throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((ObteRel._DK3DVSAX)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Called by the multicaster with the wrapper as sender. When no handler is attached, the
        /// event is dropped.
        /// </summary>
        internal void RaiseOnOnSelectionChanged(object sender, _DK3DVSAXEvents_OnSelectionChangedEvent e) {
            if ((this.OnSelectionChanged != null)) {
                this.OnSelectionChanged(sender, e);
            }
        }
        
        /// <summary>
        /// Same check-then-invoke step as the other Raise methods, for the context menu callback.
        /// </summary>
        internal void RaiseOnOnCustomContextMenuItemSelected(object sender, _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEvent e) {
            if ((this.OnCustomContextMenuItemSelected != null)) {
                this.OnCustomContextMenuItemSelected(sender, e);
            }
        }
        
        /// <summary>
        /// Passes the measurement event data through to subscribers. It does not copy or validate
        /// it.
        /// </summary>
        internal void RaiseOnOnMeasurementFinished(object sender, _DK3DVSAXEvents_OnMeasurementFinishedEvent e) {
            if ((this.OnMeasurementFinished != null)) {
                this.OnMeasurementFinished(sender, e);
            }
        }
        
        /// <summary>
        /// Passes the heartbeat-loss data through to subscribers unchanged.
        /// </summary>
        internal void RaiseOnOnHeartbeatConnectionLost(object sender, _DK3DVSAXEvents_OnHeartbeatConnectionLostEvent e) {
            if ((this.OnHeartbeatConnectionLost != null)) {
                this.OnHeartbeatConnectionLost(sender, e);
            }
        }
        
        /// <summary>
        /// Receives a fresh EventArgs from the sink each time and forwards it to subscribers.
        /// </summary>
        internal void RaiseOnOnHeartbeatExit(object sender, System.EventArgs e) {
            if ((this.OnHeartbeatExit != null)) {
                this.OnHeartbeatExit(sender, e);
            }
        }
    }
    
    
    /// <summary>
    ///_DK3DVSAXEvents_OnSelectionChangedEventHandler delegate.
    ///OnSelectionChanged SourceInterface: _DK3DVSAXEvents Type: System.Void
    ///virtual void _DK3DVSAXEvents::OnSelectionChanged(int numSelected)
    ///numSelected: System.Int32
    /// </summary>
    public delegate void _DK3DVSAXEvents_OnSelectionChangedEventHandler(object sender, _DK3DVSAXEvents_OnSelectionChangedEvent e);

    /// <summary>
    ///_DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler delegate.
    ///OnCustomContextMenuItemSelected SourceInterface: _DK3DVSAXEvents Type: System.Void
    ///virtual void _DK3DVSAXEvents::OnCustomContextMenuItemSelected(int menuItemId)
    ///menuItemId: System.Int32 
    /// </summary>
    public delegate void _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler(object sender, _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEvent e);

    /// <summary>
    ///_DK3DVSAXEvents_OnMeasurementFinishedEventHandler delegate.
    ///OnMeasurementFinished SourceInterface: _DK3DVSAXEvents Type: System.Void
    ///virtual void _DK3DVSAXEvents::OnMeasurementFinished(int measurementType, unsigned int numFloats)
    ///measurementType: System.Int32
    ///numFloats: System.UInt32
    /// </summary>
    public delegate void _DK3DVSAXEvents_OnMeasurementFinishedEventHandler(object sender, _DK3DVSAXEvents_OnMeasurementFinishedEvent e);
 
    /// <summary>
    ///_DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler delegate.
    ///OnHeartbeatConnectionLost SourceInterface: _DK3DVSAXEvents Type: System.Void
    ///virtual void _DK3DVSAXEvents::OnHeartbeatConnectionLost(wchar_t* sHost, unsigned short nPort, unsigned short nFailedHeartbeats)
    ///nPort: System.UInt16 nFailedHeartbeats: System.UInt16
    /// </summary>
    public delegate void _DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler(object sender, _DK3DVSAXEvents_OnHeartbeatConnectionLostEvent e);

    /// <summary>
    ///AxK3DVSAXEventMulticaster.
    ///_DK3DVSAXEvents Event Multicaster.
    /// </summary>
    [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class AxK3DVSAXEventMulticaster : ObteRel._DK3DVSAXEvents {
        
        /// <summary>
        /// The wrapper that receives every callback. It is set once in the constructor and used by
        /// all five sink methods.
        /// </summary>
        private AxK3DVSAX parent;
        
        /// <summary>
        /// Called from CreateSink with the wrapper that owns the connection.
        /// </summary>
        public AxK3DVSAXEventMulticaster(AxK3DVSAX parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// COM calls sink methods by dispatch ID, not by name, so each DispId here must match the
        /// control's event interface. A mismatch would send the call to a different method or none.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual void OnSelectionChanged(int numSelected) {
            // Wraps the count in event data and hands it to the wrapper as the sender.
            parent.RaiseOnOnSelectionChanged(parent, new _DK3DVSAXEvents_OnSelectionChangedEvent(numSelected));
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual void OnCustomContextMenuItemSelected(int menuItemId) {
            // The menu item id is carried through unchanged into the event data.
            parent.RaiseOnOnCustomContextMenuItemSelected(parent, new _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEvent(menuItemId));
        }
        
        /// <summary>
        /// numFloats arrives as an unsigned int and is stored as uint without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual void OnMeasurementFinished(int measurementType, uint numFloats) {
            parent.RaiseOnOnMeasurementFinished(parent, new _DK3DVSAXEvents_OnMeasurementFinishedEvent(measurementType, numFloats));
        }
        
        /// <summary>
        /// The host arrives as a string, and port and failure count as unsigned 16-bit values, all
        /// copied into the event data.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual void OnHeartbeatConnectionLost(string sHost, ushort nPort, ushort nFailedHeartBeats) {
            parent.RaiseOnOnHeartbeatConnectionLost(parent, new _DK3DVSAXEvents_OnHeartbeatConnectionLostEvent(sHost, nPort, nFailedHeartBeats));
        }
        
        /// <summary>
        /// No arguments come from the control, so a new empty EventArgs is created for each call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual void OnHeartbeatExit() {
            parent.RaiseOnOnHeartbeatExit(parent, new System.EventArgs());
        }
    }
    
    /// <summary>
    /// Provides data for the OnSelectionChanged event.
    /// </summary>
    public class _DK3DVSAXEvents_OnSelectionChangedEvent {
        
        /// <summary>
        /// Public field set only in the constructor. Handlers can read it directly.
        /// </summary>
        public int numSelected;
        
        public _DK3DVSAXEvents_OnSelectionChangedEvent(int numSelected) {
            this.numSelected = numSelected;
        }
    }

    /// <summary>
    /// Provides data for the OnCustomContextMenuItemSelected event.
    /// </summary>
    public class _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEvent {

        /// <summary>
        /// Id of the custom context-menu item reported by the control.
        /// </summary>
        public int menuItemId;

        public _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEvent(int menuItemId) {
            this.menuItemId = menuItemId;
        }
    }

    /// <summary>
    /// Provides data for the OnMeasurementFinished event.
    /// </summary>
    public class _DK3DVSAXEvents_OnMeasurementFinishedEvent {
        
        /// <summary>
        /// Kept as a raw int, not converted to INTERACTION_TYPE.
        /// </summary>
        public int measurementType;
        
        /// <summary>
        /// Unsigned count, copied as received from the sink.
        /// </summary>
        public uint numFloats;

        public _DK3DVSAXEvents_OnMeasurementFinishedEvent(int measurementType, uint numFloats) {
            this.measurementType = measurementType;
            this.numFloats = numFloats;
        }
    }
    
    /// <summary>
    /// Provides data for the OnHeartbeatConnectionLost event.
    /// </summary>
    public class _DK3DVSAXEvents_OnHeartbeatConnectionLostEvent {
    
        /// <summary>
        /// Host string as received. The wrapper does not parse it.
        /// </summary>
        public string sHost;
    
        /// <summary>
        /// Port number held as an unsigned 16-bit value, as received.
        /// </summary>
        public ushort nPort;
    
        /// <summary>
        /// Number of failed heartbeats, unsigned 16-bit, as received.
        /// </summary>
        public ushort nFailedHeartBeats;

        public _DK3DVSAXEvents_OnHeartbeatConnectionLostEvent(string sHost, ushort nPort, ushort nFailedHeartBeats) {
            this.sHost = sHost;
            this.nPort = nPort;
            this.nFailedHeartBeats = nFailedHeartBeats;
        }
    }
}
