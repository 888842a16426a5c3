/*
 * Links the program to the Solid Edge session. Connect attaches to the running session registered
 * as "SolidEdge.Application" and, when asked, starts a new one if none is running. LicenseSE turns
 * false when a session is present but refuses the link with a COM error other than
 * MK_E_UNAVAILABLE (no session running), so the caller waits longer before the next try.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace RaldeRo
{
    internal static class SolidEdgeUtils
    {
        public static bool LicenseSE = true;

        public static bool Connect(ref SolidEdgeFramework.Application application, bool avvia)
        {
            try
            {
                application = (SolidEdgeFramework.Application)COM.getActiveObject("SolidEdge.Application");
                LicenseSE = true;
            }
            catch (COMException eccezione)
            {
                application = null;
                LicenseSE = eccezione.ErrorCode == NativeMethods.MK_E_UNAVAILABLE;
            }
            catch
            {
                application = null;
            }

            // Avvia una nuova sessione solo se richiesto e se nessuna sessione presente l'ha rifiutato
            if (application == null && avvia && LicenseSE)
            {
                try
                {
                    application = (SolidEdgeFramework.Application)Interaction.CreateObject("SolidEdge.Application");
                }
                catch
                {
                    application = null;
                }
            }
            return application != null;
        }
    }
}
