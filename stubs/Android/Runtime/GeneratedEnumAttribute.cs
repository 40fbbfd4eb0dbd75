// Stands in for Android.Runtime.GeneratedEnumAttribute (a binding marker on enum parameters).
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
