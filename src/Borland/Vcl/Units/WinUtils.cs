/*
 * Fills in a shared Win32 window class description once, when the type is first used, so that
 * windows of the class get default message handling under the class name it sets.
 */
namespace Borland.Vcl.Units {
    using Borland.Delphi;
    using Borland.Delphi.Windows;

    public sealed class WinUtils {
        internal static tagWNDCLASS UtilWindowClass;

        static WinUtils() {
            {
                UtilWindowClass.style = 0;
                // Handing messages to DefWindowProc gives every window of this class only the
                // default handling.
                UtilWindowClass.lpfnWndProc = new TFNWndProc(Windows.DefWindowProc);
                UtilWindowClass.cbClsExtra = 0;
                UtilWindowClass.cbWndExtra = 0;
                UtilWindowClass.hInstance = 0;
                UtilWindowClass.hIcon = 0;
                UtilWindowClass.hCursor = 0;
                UtilWindowClass.hbrBackground = 0;
                UtilWindowClass.lpszMenuName = "";
                UtilWindowClass.lpszClassName = "TPUtilWindow";
            }
            // Runs after the struct is filled.
            Initialize();
        }

        public static void Initialize() {
        }
    }
}
