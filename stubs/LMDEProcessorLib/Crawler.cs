/*
 * Stand-in for the licence COM component LMDEProcessor.dll (class LMDEProcessorLib.Crawler). It
 * always answers "not registered": Initialize differs from GridPrinting and Activate fails. Only a
 * test's own call to SetRegistered makes Initialize answer as registered. It calls no server.
 */
namespace LMDEProcessorLib
{
    public class Crawler
    {
        private static bool registered;
        private int connection;

        public Crawler()
        {
            connection = GetnConnVal;
        }

        /// <summary>Called by tests only; nothing in the program sets it.</summary>
        public static void SetRegistered(bool value)
        {
            registered = value;
        }

        /// <summary>Handshake value read by the form and handed back through GridProptery.</summary>
        public int GridPropertyA { get { return 7; } }

        public int GridProptery { get; set; }

        /// <summary>The registered marker: Initialize returns it only when registered.</summary>
        public int GridPrinting { get { return 1; } }

        public string GetImportInfo { get { return ""; } }

        public int nxyz232 { get { return 60000; } }

        public int GetConnVal { get { return 1; } }

        public int GetnConnVal { get { return 2; } }

        public int Initialize(int hWnd, string initData)
        {
            return registered ? GridPrinting : 0;
        }

        public string GetWorkerProc()
        {
            return "";
        }

        /// <summary>Activation is always refused.</summary>
        public int Activate()
        {
            return 0;
        }

        public int IsInternetAvailable()
        {
            return 1;
        }

        public void setConnection(int value)
        {
            connection = value;
        }

        public int GetConnection()
        {
            return connection;
        }

        /// <summary>The value the form handed back through GridProptery.</summary>
        public int CheckGridVals()
        {
            return GridProptery;
        }
    }
}
