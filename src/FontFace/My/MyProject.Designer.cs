namespace FontFace.My
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;

    [GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    internal static class MyProject
    {
        private static readonly MyComputer computer = new MyComputer();

        [DebuggerHidden()]
        public static MyComputer Computer
        {
            get
            {
                return computer;
            }
        }
    }
}
