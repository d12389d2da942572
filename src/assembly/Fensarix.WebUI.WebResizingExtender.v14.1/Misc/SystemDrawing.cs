/*
 * Declares an empty assembly-level marker attribute inside the System.Drawing namespace.
 */
using System;

namespace System.Drawing
{
    [AttributeUsage(AttributeTargets.Assembly)]
    class BitmapSuffixInSameAssemblyAttribute : Attribute
    { }
}
