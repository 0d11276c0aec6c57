/*
 * Gives the program one shared Computer object and a Form2 reached through Forms.Form2, which is
 * built on first use.
 */
using Microsoft.VisualBasic.Devices;

namespace Auto_Shutdown_v2.My
{
    internal static class MyProject
    {
        private static readonly Computer m_Computer = new Computer();
        private static readonly MyForms m_Forms = new MyForms();

        internal static Computer Computer
        {
            get
            {
                return m_Computer;
            }
        }

        internal static MyForms Forms
        {
            get
            {
                return m_Forms;
            }
        }

        // Hands out the default instance of each form, and a new one once the last was closed.
        internal sealed class MyForms
        {
            private Form2 m_Form2;

            public Form2 Form2
            {
                get
                {
                    // Close disposes a form, so checking IsDisposed as well as null makes the next
                    // access build a new window instead of returning the dead one.
                    if (m_Form2 == null || m_Form2.IsDisposed)
                    {
                        m_Form2 = new Form2();
                    }

                    return m_Form2;
                }
            }
        }
    }
}
