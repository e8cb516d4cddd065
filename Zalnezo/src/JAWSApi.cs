using System.Runtime.InteropServices;

namespace Zalnezo
{
    /// <summary>
    /// Wraps the screen reader's native speech entry point; only speaking reaches the native
    /// library, the other two calls are local stubs.
    /// </summary>
    public class JAWSApi
    {
        [DllImport("jfwapi.dll")]
        public static extern int JFWSayString(string stp, int ie);
        /// <summary>
        /// Always returns 0, so StopTalking always reports false.
        /// </summary>
        public static int JFWStopSpeech()
        {
            int b = 0;
            return b;
        }
        /// <summary>
        /// Always returns 0 whatever script name is given, so RunScript always reports false.
        /// </summary>
        public static int JFWRunScript(string scn)
        {
            int b = 0;
            return b;
        }
        public bool speak(string sp, int imd)
        {
            int j;
            bool yep;
            j = JAWSApi.JFWSayString(sp, imd);
            // Only a positive native result counts as success; zero or negative gives false.
            if (j > 0)
            {
                yep = true;
            }
            else
            {
                yep = false;
            }
            return yep;
        }
        public bool StopTalking()
        {
            int j;
            bool b;
            j = JAWSApi.JFWStopSpeech();
            if (j > 0)
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }
        public bool RunScript(string sctr)
        {
            int j;
            bool b;
            j = JAWSApi.JFWRunScript(sctr);
            if (j > 0)
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }
    }
}
