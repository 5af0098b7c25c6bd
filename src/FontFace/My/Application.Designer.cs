namespace FontFace.My
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase
    {
        [DebuggerNonUserCode()]
        public MyApplication() : base()
        {
        }
    }
}
