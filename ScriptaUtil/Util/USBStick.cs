namespace ScriptaUtil
{
    /// <summary>
    /// USB-stick hulpfuncties. De applicatie importeert deze klasse alleen (using static) en gebruikt er
    /// niets uit.
    /// </summary>
    public static class USBStick
    {
    }
}
