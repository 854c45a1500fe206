// Stand-in for the host agent's own logging and settings library (CVVSWrapperLibManaged), which is
// not to be had. Log lines go to standard error. A setting is read from the environment variable of
// the same name; an absent or unreadable one leaves the caller's value as it is.
using System;

namespace CVVSWrapperLibManaged
{
    public abstract class EvDebugWrapper
    {
        public abstract void Debug(string sMethodName, string sMessage, params object[] argList);
        public abstract void DebugLvl(string sMethodName, int iDebugLevel, string sMessage, params object[] argList);
        public abstract void Error(string sMethodName, string sMessage, params object[] argList);
        public abstract string GetFocus();
    }

    public class EvDebugWrapperNative : EvDebugWrapper
    {
        private static readonly object s_lock = new object();
        private readonly string m_focus;
        private readonly string m_appName;
        private readonly ulong m_jobId;

        public EvDebugWrapperNative(string sInstance, string sAppName, ulong jobId)
        {
            m_focus = sInstance;
            m_appName = sAppName;
            m_jobId = jobId;
        }

        public override void Debug(string sMethodName, string sMessage, params object[] argList)
        {
            Write(1, sMethodName, sMessage, argList);
        }

        public override void DebugLvl(string sMethodName, int iDebugLevel, string sMessage, params object[] argList)
        {
            Write(iDebugLevel, sMethodName, sMessage, argList);
        }

        public override void Error(string sMethodName, string sMessage, params object[] argList)
        {
            Write(0, sMethodName, "ERROR: " + sMessage, argList);
        }

        public override string GetFocus()
        {
            return m_focus;
        }

        private void Write(int level, string method, string message, object[] args)
        {
            string text = args == null || args.Length == 0 ? message : string.Format(message, args);
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} [{3}] {4}{5}", DateTime.Now, m_appName, m_jobId, level,
                                        string.IsNullOrEmpty(method) ? "" : method + "() - ", text);
            lock (s_lock)
                Console.Error.WriteLine(line);
        }
    }

    public class CVPIWrapper
    {
        public bool getRegistryValue(string name, ref bool value)
        {
            string text = Environment.GetEnvironmentVariable(name);
            if (text == null)
                return false;
            if (bool.TryParse(text, out bool parsed))
                value = parsed;
            else if (int.TryParse(text, out int number))
                value = number != 0;
            else
                return false;
            return true;
        }

        public bool getRegistryValue(string name, ref int value, int minValue, int maxValue)
        {
            string text = Environment.GetEnvironmentVariable(name);
            if (text == null || !int.TryParse(text, out int parsed) || parsed < minValue || parsed > maxValue)
                return false;
            value = parsed;
            return true;
        }
    }
}
