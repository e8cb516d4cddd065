/*
 * Exposes a native speech call that speaks a string, with instance wrappers that turn each integer
 * result into a success flag.
 */
using System.Runtime.InteropServices;

namespace Zalnezo
{
    public class JAWSApi
    {
        /// <summary>
        /// The DLL is loaded on first call, so a missing library throws DllNotFoundException only
        /// then.
        /// </summary>
        [DllImport("jfwapi.dll")]
        public static extern int JFWSayString(string text, int interrupt);
        public static int JFWStopSpeech()
        {
            return 0;
        }
        public static int JFWRunScript(string scriptName)
        {
            return 0;
        }
        public bool speak(string text, int interrupt)
        {
            // Only a positive native result counts as success; zero or negative gives false.
            return JAWSApi.JFWSayString(text, interrupt) > 0;
        }
        public bool StopTalking()
        {
            return JAWSApi.JFWStopSpeech() > 0;
        }
        public bool RunScript(string scriptName)
        {
            return JAWSApi.JFWRunScript(scriptName) > 0;
        }
    }
}
