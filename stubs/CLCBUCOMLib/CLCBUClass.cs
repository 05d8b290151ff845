// PLACEHOLDER: compile-only signatures, to be replaced by the real library replacement.
namespace CLCBUCOMLib
{
    public class CLCBUClass
    {
        public int UseComPort(int port, int baud, int commMode, int synqNode, int synqController, out int outInfo) { outInfo = 0; return 0; }
        public int UseComPort3(int port, int baud, int commMode, int synqNode, int synqController, string ipAddress, int ipPort, out int outInfo, out int errorCode, out string errorMessage) { outInfo = 0; errorCode = 0; errorMessage = null; return 0; }
        public int GetMaxSynqNetNodes(out int nodeCount) { nodeCount = 0; return 0; }
        public int ChangeGetSleepTime(int sleep) { return 0; }
        public int GetDLLVersion(out string version) { version = null; return 0; }
        public int GetMPIVersion(out string version) { version = null; return 0; }
        public int ErrorMessage(int errorCode, out string message) { message = null; return 0; }
        public int GetModelOnline(out int model) { model = 0; return 0; }
        public int GetModeOnline(out int mode) { mode = 0; return 0; }
        public int GetModeOnline_GUI(out int modeGui) { modeGui = 0; return 0; }
        public int GetVariableOnline(string name, out double value) { value = 0; return 0; }
        public int PutVariableOnline(string name, double value) { return 0; }
        public int GetStringOnline(string name, out string value) { value = null; return 0; }
        public int PutStringOnline(string name, string value) { return 0; }
        public int RDFromDriveUser() { return 0; }
        public int WRToDriveUser() { return 0; }
        public int WRToNVUser() { return 0; }
        public int SetDefaultUser() { return 0; }
        public int SetDefaultMfg() { return 0; }
        public int CKLogicVersion(out int logicVersionCheck) { logicVersionCheck = 0; return 0; }
        public int CKModel() { return 0; }
        public int LoadShowData() { return 0; }
        public int GetMotorData(string name, out string value) { value = null; return 0; }
        public int GetDataUnit(string name, out string unit) { unit = null; return 0; }
        public int GetFaultHistory(int row, int byteIndex, out byte value) { value = 0; return 0; }
        public int ReadUnitFPGA(int register, out int value) { value = 0; return 0; }
        public int WriteUnitFPGA(int register, int value) { return 0; }
        public int HandleISCFile(string fileName, int mode, long hwnd) { return 0; }
        public int HandleI00File(string fileName, int mode, long hwnd) { return 0; }
        public int ConfigFlash() { return 0; }
        public int SetNode(int node) { return 0; }
        public int SetupOfflineNode(int node) { return 0; }
        public int SetParamsArray() { return 0; }
        public int GetVariable(string name, out double value) { value = 0; return 0; }
        public int PutVariable(string name, double value) { return 0; }
        public int RDFromFileUser(string fileName) { return 0; }
        public int WRToFileUser(string fileName) { return 0; }
        public int IsFileBiqCoef() { return 0; }
        public int SetSetupS21(int value) { return 0; }
        public int GetSetupS21(out int value) { value = 0; return 0; }
        public int SetDriveType(int driveType) { return 0; }
        public int GetDriveType(out int driveType) { driveType = 0; return 0; }
        public int GetVarNum() { return 0; }
        public int GetVarName(int index, out string name) { name = null; return 0; }
        public int GetStdVarName(string name, out string standardName) { standardName = null; return 0; }
        public int VarForUser(string name, out int forUser) { forUser = 0; return 0; }
        public int ParamSupportedByVersion(string name, string verLW, int logicVer, int node, out int supported) { supported = 0; return 0; }
        public int GetParamEnabled(string name, int node, out int enabled) { enabled = 0; return 0; }
        public int GetParamStaticOrDynamic(string name, out int staticOrDynamic) { staticOrDynamic = 0; return 0; }
        public int GetVarProperty(string name, out int type, out double d1, out double d2, out double d3, out string units) { type = 0; d1 = 0; d2 = 0; d3 = 0; units = null; return 0; }
        public int GetValStr(string name, int value, out string text) { text = null; return 0; }
        public int GetIdxStr(string name, int index, out string text) { text = null; return 0; }
        public int GetValIdx(string name, int value, out int index) { index = 0; return 0; }
        public int GetIdxVal(string name, int index, out int value) { value = 0; return 0; }
        public int VarSFDSelect(string name, out int sfdRelated) { sfdRelated = 0; return 0; }
        public int VarEnabledUnchange(string name, out int lockedWhileEnabled) { lockedWhileEnabled = 0; return 0; }
    }
}
