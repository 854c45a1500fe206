/*
 * Static facade over a single EvDebugWrapper instance that all logging here goes through.
 * Initialize creates it once, mapping the application names CVD and CVMA to vscvd and vsvmi. Until
 * then, every other method does nothing, and GetFocus returns an empty string. The lowercase
 * variants log with an empty method name and the capitalized ones pass the caller's method name.
 * The trace and low variants fix the level at LOG_TRACE or LOG_LOW.
 */
using System;

using CVVSWrapperLibManaged;

namespace vCloudSDKWrapper
{
    class vCloudLogger
    {
        /// <summary>
        /// Levels handed to DebugLvl by the fixed-level helpers below.
        /// </summary>
        public const int LOG_NORMAL = 1;
        public const int LOG_LOW = 2;
        public const int LOG_TRACE = 5;

        /// <summary>
        /// Shared by all callers; it stays null until Initialize succeeds and is never reset.
        /// </summary>
        static EvDebugWrapper _logger = null;

        /// <summary>
        /// An empty app or instance name, or an existing logger, leaves state unchanged, so only
        /// the first valid call takes effect. The name mapping ignores case, so "cvd" maps as well.
        /// </summary>
        static public void Initialize(string sAppName, string sInstance, long lJobID)
        {
            if (sAppName.Length == 0)
                return;

            if (sInstance.Length == 0)
                return;

            if (_logger != null)
                return;

            if( string.Compare(sAppName, "CVD", true) == 0 )
                sAppName = "vscvd";
            else if( string.Compare(sAppName, "CVMA", true) == 0 )
                sAppName = "vsvmi";

            // The job id is cast to ulong, so a negative value wraps, for example -1 becomes
            // 18446744073709551615.
            _logger = new EvDebugWrapperNative(sInstance, sAppName, (ulong)lJobID);
        }

        static public void debug(string sMessage, params Object[] argList)
        {
            if (_logger == null)
                return;

            _logger.Debug("", sMessage, argList);
        }

        static public void debugLow(string sMessage, params Object[] argList)
        {
            if (_logger == null)
                return;

            _logger.DebugLvl("", vCloudLogger.LOG_LOW, sMessage, argList);
        }

        static public void debugLvl(int iDebugLevel, string sMessage, params Object[] argList)
        {
            if (_logger == null)
                return;

            _logger.DebugLvl("", iDebugLevel, sMessage, argList);
        }

        static public void Debug(string sMethodName, string sMessage, params Object[] argList)
        {
            if (_logger == null)
                return;

            _logger.Debug(sMethodName, sMessage, argList);
        }

        static public void DebugLow(string sMethodName, string sMessage, params Object[] argList)
        {
            if (_logger == null)
                return;

            _logger.DebugLvl(sMethodName, LOG_LOW, sMessage, argList);
        }

        static public void Debug(int iDebugLevel, string sMethodName, string sMessage, params Object[] argList)
        {
            if (_logger == null)
                return;

            _logger.DebugLvl(sMethodName, iDebugLevel, sMessage, argList);
        }

        static public void DebugLvl(int iDebugLevel, string sMethodName, string sMessage, params Object[] argList)
        {
            if (_logger == null)
                return;

            _logger.DebugLvl(sMethodName, iDebugLevel, sMessage, argList);
        }

        static public void trace(string sMessage, params Object[] argList)
        {
            if (_logger == null)
                return;

            _logger.DebugLvl("", LOG_TRACE, sMessage, argList);
        }

        static public void Trace(string sMethodName, string sMessage, params Object[] argList)
        {
            if (_logger == null)
                return;

            _logger.DebugLvl(sMethodName, LOG_TRACE, sMessage, argList);
        }

        static public void error(string sMessage, params Object[] argList)
        {
            if (_logger == null)
                return;

            _logger.Error("", sMessage, argList);
        }

        static public void Error(string sMethodName, string sMessage, params Object[] argList)
        {
            if (_logger == null)
                return;

            _logger.Error(sMethodName, sMessage, argList);
        }

        /// <summary>
        /// Has no effect, whether or not the logger exists.
        /// </summary>
        static public void SetLogParameters(int maxLogFiles, int maxLogFilesDefault, int logFileSize, int logFileSizeDefault)
        {
            if (_logger == null)
            {
            }
        }

        /// <summary>
        /// Returns an empty string before Initialize; afterwards it is whatever the wrapper
        /// reports.
        /// </summary>
        static public String GetFocus()
        {
            if (_logger == null)
                return "";

            return _logger.GetFocus();
        }
    }
}
