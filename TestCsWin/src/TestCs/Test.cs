/*
 * Wraps Ediabas API calls in static helpers for session start and end, config and error reads,
 * running a job with progress reports, and turning results into text. Callers set the progress
 * callback and form with enableProgressCallback before doJob and clear them with
 * disableProgressCallback afterwards. doJob reads that shared static pair on each poll. doResults
 * then walks every result set and result into one summary string.
 */
using System;                   // needed for ".NET" stuff
using System.Windows.Forms;     // needed for Form

using Ediabas;                  // needed for API

namespace TestCs
{
    public class Test
    {
        //-------------------------------------------------------------
        public delegate bool updateProgressCallback(Form form, int progressPercents, string progressInfo);

        private static Form m_form;

        private static updateProgressCallback m_progressCallback;

        //-------------------------------------------------------------
        public static void enableProgressCallback(updateProgressCallback callback, Form form)
        {
            m_progressCallback = callback;
            m_form = form;
        }

        public static void disableProgressCallback()
        {
            m_progressCallback = null;
            m_form = null;
        }

        //-------------------------------------------------------------
        public static bool doInit(string ifh, string unit, string app)
        {
            return API.apiInitExt(ifh, unit, app, "");
        }

        public static void doEnd()
        {
            API.apiEnd();
        }

        public static string doError()
        {
            int errorCode = API.apiErrorCode();

            // A zero error code gives an empty string.
            if (errorCode == 0) return "";

            return API.apiErrorText();
        }

        //-------------------------------------------------------------
        public static string doConfigGet(string name)
        {
            string value;

            // A failed lookup gives an empty string.
            if (!API.apiGetConfig(name, out value)) value = "";

            return value;
        }

        //-------------------------------------------------------------
        public static bool doJob(string ecu, string job, string param)
        {
            API.apiJob(ecu, job, param, "");

            string info;
            // State 0 keeps the loop polling; after a break request it still waits for the state
            // to change.
            while (API.apiState() == 0)
            {
                if (m_progressCallback != null)
                {
                    int percents = API.apiJobInfo(out info);

                    if (!m_progressCallback(m_form, percents, info)) API.apiBreak();
                }
            }

            // Only state 1 counts as success; any other final state returns false.
            return (API.apiState() == 1);
        }

        public static string doResults()
        {
            System.Text.StringBuilder summary = new System.Text.StringBuilder("");

            UInt16 resultSets;

            if (!API.apiResultSets(out resultSets)) return doError();

            // Set indices run from 0 through resultSets inclusive, so set 0 is listed too; with
            // resultSets 2 the text holds sections [0], [1] and [2] separated by blank lines.
            for (UInt16 i = 0; i <= resultSets; i++)
            {
                if (i > 0) summary.AppendFormat("\r\n");

                summary.AppendFormat("[{0}]\r\n", i);

                UInt16 resultNumber;

                // Any failing read returns the error text in place of the partial summary.
                if (!API.apiResultNumber(out resultNumber, i)) return doError();

                for (UInt16 j = 1; j <= resultNumber; j++)
                {
                    string resultName;

                    if (!API.apiResultName(out resultName, j, i)) return doError();

                    summary.AppendFormat("RESULT [{0}]: {1} = ", j, resultName);

                    int resultFormat;

                    if (!API.apiResultFormat(out resultFormat, resultName, i)) return doError();

                    // Format 7 is read as binary with a 65536-byte limit, and only its size is
                    // printed; every other format goes through the text reader.
                    if (resultFormat == 7)
                    {
                        byte[] binaryData;
                        uint binarySize;
                        if (!API.apiResultBinaryExt(out binaryData, out binarySize, 65536, resultName, i)) return doError();

                        summary.AppendFormat("{0} bytes", binarySize);
                    }
                    else
                    {
                        string resultText;
                        if (!API.apiResultText(out resultText, resultName, i, "")) return doError();

                        summary.AppendFormat("{0}", resultText);
                    }

                    summary.AppendFormat("\r\n");
                }
            }

            return summary.ToString();
        }
    }
}
