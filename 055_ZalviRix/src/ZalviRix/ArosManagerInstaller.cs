/*
 * The program's start installs its services into ArosManager.Default through these calls; each
 * hands the service to the matching internal Add overload of ArosManager, with its rules (set
 * once unless ovveride, or replaced but never cleared).
 */
using ArosCommon;
using EvtaVo.Logo;
using FenroTro.DaClipboard;

namespace ZalviRix
{
    public static class ArosManagerInstaller
    {
        private static ArosManager Manager
        {
            get { return (ArosManager)ArosManager.Default; }
        }

        public static void Install(ICaltabexConnectionManager connectionManager, bool ovveride = false) { Manager.Add(connectionManager, ovveride); }
        public static void Install(ICaltabexUndoRedoOperationsManager undoRedoOperationsManager) { Manager.Add(undoRedoOperationsManager); }
        public static void Install(ICaltabexInformOperations informOperations) { Manager.Add(informOperations); }
        public static void Install(ICaltabexVersionInfoManager versionInfo) { Manager.Add(versionInfo); }
        public static void Install(ILogoEngine logoEngine, bool ovveride = false) { Manager.Add(logoEngine, ovveride); }
        public static void Install(ITalbeTrosManager messagesManager, bool ovveride = false) { Manager.Add(messagesManager, ovveride); }
        public static void Install(ICaltabexStreamer streamer, bool ovveride = false) { Manager.Add(streamer, ovveride); }
        public static void Install(IClipboardMonitor clipboard, bool ovveride = false) { Manager.Add(clipboard, ovveride); }
        public static void Install(ICodificatorTreeEngine codificatorTreeEngine, bool ovveride = false) { Manager.Add(codificatorTreeEngine, ovveride); }
    }
}
