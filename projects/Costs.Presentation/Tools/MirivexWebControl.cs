/*
 * Wraps the WinForms WebBrowser control with its context menu off, script error dialogs
 * suppressed, and Ctrl+F and Ctrl+O blocked. On construction it writes per-process Internet
 * Explorer FeatureControl values under the current user's registry hive, keyed by the running
 * executable's file name. Any exception from that setup is discarded, so the control is still
 * created. The browser emulation value is derived from the installed IE major version, read from
 * the local machine hive.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Costs.Tools
{
    public class MirivexWebControl : WebBrowser
    {


        public MirivexWebControl()
        {
            IsWebBrowserContextMenuEnabled = false;
            ScriptErrorsSuppressed = true;
            // Registry failures, including the ApplicationException from GetBrowserEmulationMode,
            // are swallowed here, so the control is constructed even when no feature keys could be
            // written.
            try
            {
                SetBrowserFeatureControl();
            }
            catch
            {
            }
        }



        public override bool PreProcessMessage(ref Message m)
        {
            // 0x100 is WM_KEYDOWN; WParam carries the virtual-key code, which is combined here
            // with the modifier keys currently held.
            if (m.Msg == 0x100)
            {
                var key = (Keys)(int)m.WParam | ModifierKeys;
                if (key == (Keys.F | Keys.Control)
                    || key == (Keys.O | Keys.Control))
                {
                    // Returning true marks the message as handled, so the browser never receives
                    // Ctrl+F or Ctrl+O.
                    return true;
                }
            }

            return base.PreProcessMessage(ref m);
        }


        private void SetBrowserFeatureControlKey(string feature, string appName, uint value)
        {
            // CreateSubKey opens the key or creates it if absent, so repeated runs overwrite the
            // same DWORD value named after the executable.
            using (var key = Registry.CurrentUser.CreateSubKey(
                @"Software\Microsoft\Internet Explorer\Main\FeatureControl\" + feature,
                RegistryKeyPermissionCheck.ReadWriteSubTree))
            {
                key.SetValue(appName, value, RegistryValueKind.DWord);
            }

            // On 64-bit Windows the same value is also written under the Wow6432Node path.
            if (Environment.Is64BitOperatingSystem)
            {
                using
                    (var key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Internet Explorer\MAIN\FeatureControl\" + feature,
                        RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    key.SetValue(appName, value, RegistryValueKind.DWord);
                }
            }
        }

        private void SetBrowserFeatureControl()
        {
            string fileName = System.IO.Path.GetFileName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);

            // When the process is one of the two named IDE or designer executables, no keys are
            // written at all.
            if (string.Compare(fileName, "devenv.exe", StringComparison.OrdinalIgnoreCase) == 0 ||
                string.Compare(fileName, "XDesProc.exe", StringComparison.OrdinalIgnoreCase) == 0)
                return;

            // Browser emulation sets the document mode that the embedded browser uses for this
            // executable.
            SetBrowserFeatureControlKey("FEATURE_BROWSER_EMULATION", fileName, GetBrowserEmulationMode());
            SetBrowserFeatureControlKey("FEATURE_AJAX_CONNECTIONEVENTS", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_ENABLE_CLIPCHILDREN_OPTIMIZATION", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_MANAGE_SCRIPT_CIRCULAR_REFS", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_DOMSTORAGE ", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_GPU_RENDERING ", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_IVIEWOBJECTDRAW_DMLT9_WITH_GDI  ", fileName, 0x00000000);
            SetBrowserFeatureControlKey("FEATURE_DISABLE_LEGACY_COMPRESSION", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_LOCALMACHINE_LOCKDOWN", fileName, 0x00000000);
            SetBrowserFeatureControlKey("FEATURE_BLOCK_LMZ_OBJECT", fileName, 0x00000000);
            SetBrowserFeatureControlKey("FEATURE_BLOCK_LMZ_SCRIPT", fileName, 0x00000000);
            SetBrowserFeatureControlKey("FEATURE_DISABLE_NAVIGATION_SOUNDS", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_SCRIPTURL_MITIGATION", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_SPELLCHECKING", fileName, 0x00000000);
            SetBrowserFeatureControlKey("FEATURE_STATUS_BAR_THROTTLING", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_TABBED_BROWSING", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_VALIDATE_NAVIGATE_URL", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_WEBOC_DOCUMENT_ZOOM", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_WEBOC_POPUPMANAGEMENT", fileName, 0x00000000);
            SetBrowserFeatureControlKey("FEATURE_WEBOC_MOVESIZECHILD", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_ADDON_MANAGEMENT", fileName, 0x00000000);
            SetBrowserFeatureControlKey("FEATURE_WEBSOCKET", fileName, 0x00000001);
            SetBrowserFeatureControlKey("FEATURE_WINDOW_RESTRICTIONS ", fileName, 0x00000000);
            SetBrowserFeatureControlKey("FEATURE_XMLHTTP", fileName, 0x00000001);


        }


        private UInt32 GetBrowserEmulationMode()
        {
            // This initial 7 does not survive parsing: int.TryParse writes 0 on failure, and 0
            // then falls to the 11000 default.
            int browserVersion = 7;
            using (var ieKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer",
                RegistryKeyPermissionCheck.ReadSubTree, System.Security.AccessControl.RegistryRights.QueryValues))
            {
                // svcVersion is tried first and Version second; if neither exists an
                // ApplicationException propagates to the constructor, which swallows it.
                var version = ieKey.GetValue("svcVersion");
                if (null == version)
                {
                    version = ieKey.GetValue("Version");
                    if (null == version)
                        throw new ApplicationException("Microsoft Internet Explorer is required!");
                }

                // Only the part before the first dot is parsed, e.g. a value starting "9." gives
                // 9.
                int.TryParse(version.ToString().Split('.')[0], out browserVersion);
            }

            UInt32 mode = 11000; // Internet Explorer 11. Webpages containing standards-based !DOCTYPE directives are displayed in IE11 Standards mode. 
            // Majors 7 to 11 map to major × 1000. Any other major, including 0 from a failed
            // parse, keeps 11000.
            switch (browserVersion)
            {
                case 7:
                    // Webpages are displayed in IE7 Standards mode, regardless of the !DOCTYPE directive.
                    mode = 7000;
                    break;
                case 8:
                    // Webpages are displayed in IE8 mode, regardless of the !DOCTYPE directive.
                    mode = 8000;
                    break;
                case 9:
                    //  Webpages containing standards-based !DOCTYPE directives are displayed in IE9 mode.    
                    mode = 9000;
                    break;
                case 10:
                    //  Webpages containing standards-based !DOCTYPE directives are displayed in IE10 mode.    
                    mode = 10000;
                    break;
                case 11:
                    // Webpages containing standards-based !DOCTYPE directives are displayed in IE11 Standards mode.
                    mode = 11000;
                    break;
            }
            return mode;
        }


    }
}
