// Stand-in for the diagnostic runtime's .NET API (Ediabas.API), which talks to the control
// units of a vehicle through an interface device. Nothing of that host is here: this class has
// only the static members that TestCsWin calls, in the forms it calls them, and simulates a
// session and its jobs from the calls it gets. Its settings are read from EDIABAS.INI beside
// this assembly.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Ediabas
{
    public class API
    {
        private const string VERSION = "7.0.0";
        private const int VERSION_NUMBER = 0x700;
        private const int JOB_DURATION_MS = 2000;

        private const int APIBUSY = 0;
        private const int APIREADY = 1;
        private const int APIERROR = 3;

        private const int FORMAT_TEXT = 6;
        private const int FORMAT_BINARY = 7;

        private const int ERROR_INTERFACE = 1;
        private const int ERROR_NO_SESSION = 2;
        private const int ERROR_JOB_NAME = 3;
        private const int ERROR_ABORTED = 4;
        private const int ERROR_RESULT = 5;

        private class Result
        {
            public string Name;
            public string Text;
            public byte[] Binary;
        }

        private static bool session;
        private static int state = APIREADY;
        private static int errorCode;
        private static string errorText = "";
        private static string jobName = "";
        private static Stopwatch jobTime = new Stopwatch();
        private static string jobEcu;
        private static string jobParam;
        private static List<Result>[] results;

        private static string IniPath()
        {
            return Path.Combine(Path.GetDirectoryName(typeof(API).Assembly.Location), "EDIABAS.INI");
        }

        /// <summary>
        /// The value of a key in [Configuration] of EDIABAS.INI, or null.
        /// </summary>
        private static string IniValue(string key)
        {
            string path = IniPath();
            if (!File.Exists(path)) return null;

            string section = "";
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    section = text.Substring(1, text.Length - 2).Trim();
                    continue;
                }
                int equal = text.IndexOf('=');
                if (equal > 0 && string.Equals(section, "Configuration", StringComparison.OrdinalIgnoreCase)
                    && string.Equals(text.Substring(0, equal).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return text.Substring(equal + 1).Trim();
                }
            }
            return null;
        }

        private static void SetError(int code, string text)
        {
            errorCode = code;
            errorText = text;
        }

        private static void ClearError()
        {
            SetError(0, "");
        }

        private static Result AddResult(List<Result> set, string name, string text)
        {
            Result result = new Result();
            result.Name = name;
            result.Text = text;
            set.Add(result);
            return result;
        }

        /// <summary>
        /// Ends a running job once its time is up and lays out its results.
        /// </summary>
        private static void UpdateJob()
        {
            // Any started job ends here two seconds later with JOB_STATUS OKAY and its parameters
            // echoed back, whatever ECU or job was named. The real runtime runs the job against
            // the control unit instead.
            if (state != APIBUSY || jobTime.ElapsedMilliseconds < JOB_DURATION_MS) return;

            jobTime.Stop();
            List<Result> system = new List<Result>();
            AddResult(system, "OBJECT", jobEcu);
            AddResult(system, "JOB", jobName);

            List<Result> set = new List<Result>();
            AddResult(set, "JOB_STATUS", "OKAY");
            if (jobParam.Length > 0)
            {
                string[] parts = jobParam.Split(';');
                for (int i = 0; i < parts.Length; i++)
                {
                    AddResult(set, "PARAM_" + (i + 1), parts[i]);
                }
            }
            AddResult(set, "PARAM_BYTES", null).Binary = Encoding.Default.GetBytes(jobParam);

            results = new List<Result>[] { system, set };
            state = APIREADY;
        }

        private static Result FindResult(string name, ushort set)
        {
            if (results != null && set < results.Length)
            {
                foreach (Result result in results[set])
                {
                    if (result.Name == name) return result;
                }
            }
            SetError(ERROR_RESULT, "Result not found: " + name + " in set " + set);
            return null;
        }

        //-------------------------------------------------------------
        public static bool apiCheckVersion(int versionRequired, out string version)
        {
            version = VERSION;
            return VERSION_NUMBER >= versionRequired;
        }

        public static bool apiInitExt(string ifh, string unit, string app, string reserved)
        {
            string configured = IniValue("Interface");
            string name = (ifh == null || ifh.Length == 0) ? configured : ifh;

            if (name == null || configured == null || !string.Equals(name, configured, StringComparison.OrdinalIgnoreCase))
            {
                session = false;
                SetError(ERROR_INTERFACE, "Interface not found: " + name);
                return false;
            }
            session = true;
            state = APIREADY;
            results = null;
            ClearError();
            return true;
        }

        public static void apiEnd()
        {
            session = false;
            state = APIREADY;
            results = null;
            jobTime.Reset();
        }

        public static int apiErrorCode()
        {
            return errorCode;
        }

        public static string apiErrorText()
        {
            return errorText;
        }

        public static bool apiGetConfig(string name, out string value)
        {
            value = null;
            // Only these five names give a value in this stub. The real apiGetConfig knows many
            // more configuration names.
            if (string.Equals(name, "EdiabasVersion", StringComparison.OrdinalIgnoreCase)) value = VERSION;
            else if (string.Equals(name, "EdiabasIniPath", StringComparison.OrdinalIgnoreCase)) value = IniPath();
            else if (string.Equals(name, "Interface", StringComparison.OrdinalIgnoreCase)
                     || string.Equals(name, "EcuPath", StringComparison.OrdinalIgnoreCase)
                     || string.Equals(name, "Simulation", StringComparison.OrdinalIgnoreCase)) value = IniValue(name);
            return value != null;
        }

        //-------------------------------------------------------------
        public static void apiJob(string ecu, string job, string param, string resultRequest)
        {
            results = null;
            jobTime.Reset();
            jobName = job == null ? "" : job;
            jobEcu = ecu == null ? "" : ecu;
            jobParam = param == null ? "" : param;

            if (!session)
            {
                state = APIERROR;
                SetError(ERROR_NO_SESSION, "No session: apiInitExt was not called or apiEnd has ended it");
                return;
            }
            if (jobEcu.Length == 0 || jobName.Length == 0)
            {
                state = APIERROR;
                SetError(ERROR_JOB_NAME, "ECU and job name are needed");
                return;
            }
            ClearError();
            state = APIBUSY;
            jobTime.Start();
        }

        public static int apiState()
        {
            UpdateJob();
            return state;
        }

        public static int apiJobInfo(out string info)
        {
            UpdateJob();
            info = jobName;
            return (int)Math.Min(100, jobTime.ElapsedMilliseconds * 100 / JOB_DURATION_MS);
        }

        public static void apiBreak()
        {
            if (state != APIBUSY) return;

            jobTime.Stop();
            state = APIERROR;
            SetError(ERROR_ABORTED, "Job aborted: " + jobName);
        }

        //-------------------------------------------------------------
        public static bool apiResultSets(out ushort sets)
        {
            sets = 0;
            if (results == null)
            {
                SetError(ERROR_RESULT, "No results: no job has finished");
                return false;
            }
            sets = (ushort)(results.Length - 1);
            return true;
        }

        public static bool apiResultNumber(out ushort number, ushort set)
        {
            number = 0;
            if (results == null || set >= results.Length)
            {
                SetError(ERROR_RESULT, "Result set not found: " + set);
                return false;
            }
            number = (ushort)results[set].Count;
            return true;
        }

        public static bool apiResultName(out string name, ushort index, ushort set)
        {
            name = "";
            if (results == null || set >= results.Length || index < 1 || index > results[set].Count)
            {
                SetError(ERROR_RESULT, "Result not found: number " + index + " in set " + set);
                return false;
            }
            name = results[set][index - 1].Name;
            return true;
        }

        public static bool apiResultFormat(out int format, string name, ushort set)
        {
            format = 0;
            Result result = FindResult(name, set);
            if (result == null) return false;

            format = result.Binary != null ? FORMAT_BINARY : FORMAT_TEXT;
            return true;
        }

        /// <summary>
        /// This stub ignores the format argument and returns the stored text unchanged. The real
        /// apiResultText formats the result according to that argument.
        /// </summary>
        public static bool apiResultText(out string text, string name, ushort set, string format)
        {
            text = "";
            Result result = FindResult(name, set);
            if (result == null) return false;
            if (result.Binary != null)
            {
                SetError(ERROR_RESULT, "Result is binary: " + name);
                return false;
            }
            text = result.Text;
            return true;
        }

        public static bool apiResultBinaryExt(out byte[] data, out uint size, uint maxSize, string name, ushort set)
        {
            data = new byte[0];
            size = 0;
            Result result = FindResult(name, set);
            if (result == null) return false;
            if (result.Binary == null)
            {
                SetError(ERROR_RESULT, "Result is not binary: " + name);
                return false;
            }
            size = (uint)Math.Min(maxSize, result.Binary.Length);
            data = new byte[size];
            Array.Copy(result.Binary, data, size);
            return true;
        }
    }
}
