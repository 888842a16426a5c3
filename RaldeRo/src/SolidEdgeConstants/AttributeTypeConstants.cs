/*
 * Declares Solid Edge attribute data-type codes. The values are explicit and not sequential, for
 * example seBoolean is 11 and seByteArray is 8209.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using SolidEdgeFramework;

namespace SolidEdgeConstants
{
    public enum AttributeTypeConstants
    {
        seByte = 16,
        seInteger = 2,
        seLong = 3,
        seSingle = 4,
        seDouble = 5,
        seCurrency = 6,
        seDate = 7,
        seStringANSI = 8,
        seStringUnicode = 64,
        seBoolean = 11,
        seByteArray = 8209
    }
}
