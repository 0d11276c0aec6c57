/*
 * Exposes the embedded sounds as unmanaged memory streams read through one ResourceManager, which
 * is built against this assembly's Auto_Shutdown_v2.My.Resources table on the first access to any
 * sound and reused after that.
 */
using System.IO;
using System.Resources;

namespace Auto_Shutdown_v2.My.Resources
{
    // The sounds of Resources.resx, each read as a stream.
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Creation takes no lock, so two threads arriving together could each build a
                // manager; the later assignment wins.
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Auto_Shutdown_v2.My.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        internal static UnmanagedMemoryStream Sound
        {
            get
            {
                // Each getter asks the manager again, so every access returns a new stream that
                // the caller owns and should dispose once played; the result is null when the
                // table holds no entry of that name.
                return ResourceManager.GetStream("Sound");
            }
        }

        internal static UnmanagedMemoryStream Set_time
        {
            get
            {
                return ResourceManager.GetStream("Set_time");
            }
        }

        internal static UnmanagedMemoryStream Shutdown
        {
            get
            {
                return ResourceManager.GetStream("Shutdown");
            }
        }

        internal static UnmanagedMemoryStream Restart
        {
            get
            {
                return ResourceManager.GetStream("Restart");
            }
        }

        internal static UnmanagedMemoryStream Log_Off
        {
            get
            {
                return ResourceManager.GetStream("Log_Off");
            }
        }

        internal static UnmanagedMemoryStream Abort
        {
            get
            {
                return ResourceManager.GetStream("Abort");
            }
        }

        internal static UnmanagedMemoryStream Hidden
        {
            get
            {
                return ResourceManager.GetStream("Hidden");
            }
        }
    }
}
