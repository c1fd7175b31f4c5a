using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace ScriptaUtil
{
    /// <summary>
    /// Hulp voor taken waarop niet gewacht wordt.
    /// </summary>
    public static class clAsync
    {
        /// <summary>
        /// Laat de taak lopen zonder te wachten; een fout van de taak wordt opgevangen en naar Trace
        /// geschreven, zodat hij niet onopgemerkt als onbehandelde taakfout eindigt.
        /// </summary>
        public static void FireAndForget(Task Taak)
        {
            if (Taak == null)
            {
                return;
            }
            Taak.ContinueWith(t => Trace.TraceError("ScriptaUtil.clAsync.FireAndForget: " + t.Exception.GetBaseException()),
                TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
