/*
 * Starts the uninstaller unins000.exe from this program's own folder and reports the outcome as an
 * exit code: 0 when it launches or is found, 1 when it is missing or fails, and 2 when the launch
 * is cancelled.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class DisinstallaOHSPrint
{
    [STAThread]
    private static int Main(string[] args)
    {
        string disinstallatore = Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory,
            "unins000.exe"
        );

        // Check-only mode needs exactly one argument equal to --verifica; any other argument list
        // goes on to launch the uninstaller.
        bool verifica = args.Length == 1 && args[0] == "--verifica";
        if (verifica)
        {
            return File.Exists(disinstallatore) ? 0 : 1;
        }

        try
        {
            if (!File.Exists(disinstallatore))
            {
                throw new FileNotFoundException(
                    "Disinstallatore non trovato. Usa questo pulsante nella cartella creata da Setup Agent OHSPrint."
                );
            }

            ProcessStartInfo avvio = new ProcessStartInfo(disinstallatore);
            avvio.UseShellExecute = true;
            avvio.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The started process is not awaited, so a return of 0 means only that it started, not
            // that uninstalling finished.
            Process.Start(avvio);
            return 0;
        }
        catch (Win32Exception errore)
        {
            // 1223 is the Win32 ERROR_CANCELLED code, raised when the user declines the launch, so
            // this path returns 2 without showing a message box.
            if (errore.NativeErrorCode == 1223)
            {
                return 2;
            }

            MessageBox.Show(
                errore.Message,
                "Disinstalla OHSPrint",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error
            );
            return 1;
        }
        catch (Exception errore)
        {
            // This also catches the FileNotFoundException thrown above, so a missing uninstaller
            // shows that message and exits with 1.
            MessageBox.Show(
                errore.Message,
                "Disinstalla OHSPrint",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error
            );
            return 1;
        }
    }
}
