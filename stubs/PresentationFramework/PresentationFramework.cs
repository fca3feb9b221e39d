// Mono-only run-time stand-in for WPF's PresentationFramework assembly. Mono has no WPF, so
// FRM_Sprache.UebersetzeObjekt, whose body names ContentControl and TextBlock, could not be
// compiled by the JIT at all. This holds just those types. Programs compile against the real
// reference assemblies; on Windows the real WPF from the GAC is loaded instead.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public class FrameworkElement
    {
        public string Name { get; set; }
    }
}

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }
}
