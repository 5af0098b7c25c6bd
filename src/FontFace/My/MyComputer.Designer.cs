namespace FontFace.My
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;

    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
    {
        [DebuggerHidden()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public MyComputer() : base()
        {
        }
    }
}
