/*
 * Starts the executable that sits beside this launcher, hands it extra embedded-browser switches
 * through an environment variable, and forwards the launcher's own arguments. It returns 1 if that
 * executable is missing, otherwise 0 right after starting it, without waiting.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;

internal static class Launcher
{
    private const string Flags =
        "--disable-web-security " +
        "--allow-running-insecure-content " +
        "--disable-features=BlockInsecurePrivateNetworkRequests,PrivateNetworkAccessSendPreflights";

    private static int Main(string[] args)
    {
        // Resolves from the launcher's own location, not the current directory, so it works from
        // any shortcut.
        string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        string exe = Path.Combine(dir, "stremio-shell-ng.exe");

        if (!File.Exists(exe))
        {
            return 1;
        }

        ProcessStartInfo psi = new ProcessStartInfo(exe);
        // Environment variables set on the start info take effect only without shell execution.
        psi.UseShellExecute = false;
        psi.WorkingDirectory = dir;
        // WebView2 reads this variable when the child creates its browser.
        psi.EnvironmentVariables["WEBVIEW2_ADDITIONAL_BROWSER_ARGUMENTS"] = Flags;

        if (args.Length > 0)
        {
            string[] quoted = new string[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                // Wraps arguments containing spaces, so a single argument of my file stays one
                // argument.
                quoted[i] = args[i].Contains(" ") ? "\"" + args[i] + "\"" : args[i];
            }
            psi.Arguments = string.Join(" ", quoted);
        }

        Process.Start(psi);
        return 0;
    }
}
