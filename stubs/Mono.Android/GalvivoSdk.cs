// Java-side stand-in for the Galvivo SDK bound by GalviVo.SDK.Droid (com.galvivo.sdk), written from its
// callers in this repository: only ConvertionUtils.toHex, which writes the bytes as lower-case hex, two
// digits a byte ({ 0xCA, 0xFE } gives "cafe").
using System;

namespace Java.Interop
{
    /// <summary>
    /// ConvertionUtils on the Java side.
    /// </summary>
    internal static class GalvivoSdk
    {
        internal static void Register()
        {
            JavaVm.Register("com/galvivo/sdk/utils/ConvertionUtils")
                .StaticMethod("toHex.([B)Ljava/lang/String;", (self, a) => Convert.ToHexStringLower((byte[])((JavaInstance)a[0]).Value));
        }
    }
}
