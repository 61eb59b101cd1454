// For the tests: Mono's WindowsFormsSynchronizationContext posts every callback to one static control, made on the
// first thread that asked for one, and xunit runs the tests on threads of their own; so the events of a socket (Winsock
// raises them in the context of the thread that connected it, as the program's window thread) could go to a thread that
// no longer pumps. While installed, that control is one of the test's own thread, which pumps its window messages.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace TraderWorkstation.Tests
{
    sealed class ThreadContext : IDisposable
    {
        static readonly FieldInfo InvokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
        readonly Control mobjControl = new Control();
        readonly object mobjEarlier = InvokeControl.GetValue(null);

        ThreadContext()
        {
            mobjControl.CreateControl();
            InvokeControl.SetValue(null, mobjControl);
        }

        public static ThreadContext Install() => new ThreadContext();

        public void Dispose()
        {
            InvokeControl.SetValue(null, mobjEarlier);
            mobjControl.Dispose();
        }
    }
}
