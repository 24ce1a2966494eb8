// Stand-in for the K3DVSAX control's type library (Interop.ObteRel), which no registry serves:
// the members that AxK3DVSAX calls, in the form in which it calls them.
namespace ObteRel {

    public enum ALIGN_VIEW_OPTIONS { }

    public enum EXPORTER_SETTINGS_3DVS { }

    public enum EXPORT_FORMAT { }

    public enum IMPORTER_SETTINGS_EX { }

    public enum INTERACTION_TYPE { }

    public enum PREFERRED_READING_MODE { }

    public enum RENDER_MODE { }

    public enum SCREENSHOT_FORMAT { }

    public enum SHOW_NODE_OPTIONS { }

    public enum TESSELATION_QUALITY { }

    /// <summary>
    /// This is a plain interface, without the ComImport, Guid, InterfaceType and DispId attributes
    /// that a type-library import puts on a dispinterface, so no call through it reaches COM.
    /// </summary>
    public interface _DK3DVSAX {
        int ValidateLicense(string sLicenseString);
        int SetImporterSettings(PREFERRED_READING_MODE preferedReadingMode, TESSELATION_QUALITY tesselationQuality, IMPORTER_SETTINGS_EX importSettingsEx);
        int SetExporterSettings3DVS(EXPORTER_SETTINGS_3DVS exporterOptions3DVS);
        int ActivateMeasurement(INTERACTION_TYPE measurementType);
        int SetNodeColor(string sNodeId, float fRed, float fGreen, float fBlue, float fAlpha);
        int ActivateTransformation(INTERACTION_TYPE transformationType);
        int ActivateCuttingPlane(INTERACTION_TYPE cuttingPlaneType);
        float GetMeasurementResult(uint index);
        int GetProcessID();
        int NeighbourhoodSearch(float fRadius);
        int ActivateDimensioning(INTERACTION_TYPE measurementType);
        int Activate3DMarkup(INTERACTION_TYPE markupType);
        int SaveScreenshotToClipboard();
        int SaveSceneAs3DPDF(string sFileName);
        int SaveScreenshotToFile(string sFileName, int width, int height, SCREENSHOT_FORMAT screenshotFormat);
        int DeativateAllInteraction();
        int Delete3DMarkups(INTERACTION_TYPE deleteMarkupType);
        int ExportScene(string sFileName, EXPORT_FORMAT exportFormat);
        int ConvertFile(string sFileNameInput, string sFileNameOutput, EXPORT_FORMAT exportFormat);
        int ConvertFileBatch(string sFileNameInput, string sFileNameOutput, EXPORT_FORMAT exportFormat);
        int ShowAll();
        int ActivateCompare(int nActivate);
        void AboutBox();
        int OpenModel(string sFileName);
        int Start3DVS();
        int Terminate();
        int CaptureView();
        int RestoreView();
        int CloseModel();
        int AddNode(string sNodeId, string sParentNodeId, string sNodeName);
        int NewScene();
        int ImportModelToNode(string sParentNodeId, string sModelPath, string sNewNodeId);
        int SetTransform(string sNodeId, float fm00, float fm01, float fm02, float fm03, float fm04, float fm05, float fm06, float fm07, float fm08, float fm09, float fm10, float fm11, float fm12, float fm13, float fm14, float fm15);
        int SelectNode(string sNodeId, int resetSelections);
        string GetSelectionId(int nNummber);
        int DeleteNode(string sNodeId);
        int ShowNode(string sNodeId, SHOW_NODE_OPTIONS nodeOptions);
        int GetTransform(string sNodeId, ref float pfm00, ref float pfm01, ref float pfm02, ref float pfm03, ref float pfm04, ref float pfm05, ref float pfm06, ref float pfm07, ref float pfm08, ref float pfm09, ref float pfm10, ref float pfm11, ref float pfm12, ref float pfm13, ref float pfm14, ref float pfm15);
        int UpdateScene();
        int FitAll();
        int RenameNode(string sNodeId, string sNodeName);
        int AlignView(ALIGN_VIEW_OPTIONS alignViewOptions);
        int SetRenderMode(RENDER_MODE renderMode);
        int GetSelectionCount();
        int DeSelectAll(int nOptions);
        int Show3DVS(int nShow);
        int RemoveContextMenuItem(int nContextMenuId);
        int AddContextMenuItem(string sMenuItem, int nMenuItemId);
        int SetSelectionMode(string sMode);
        int WriteModel(string sFileName);
    }

    public interface _DK3DVSAXEvents {
        void OnSelectionChanged(int numSelected);
        void OnCustomContextMenuItemSelected(int menuItemId);
        void OnMeasurementFinished(int measurementType, uint numFloats);
        void OnHeartbeatConnectionLost(string sHost, ushort nPort, ushort nFailedHeartBeats);
        void OnHeartbeatExit();
    }
}
