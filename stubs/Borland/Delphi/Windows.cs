// Stand-in for the Delphi for .NET runtime (Borland.Delphi.Windows): the window class record and
// window procedure type that WinUtils fills in.
namespace Borland.Delphi.Windows
{
  public delegate int TFNWndProc(int hWnd, uint Msg, int wParam, int lParam);

  public struct tagWNDCLASS
  {
    public uint style;
    public TFNWndProc lpfnWndProc;
    public int cbClsExtra;
    public int cbWndExtra;
    public int hInstance;
    public int hIcon;
    public int hCursor;
    public int hbrBackground;
    public string lpszMenuName;
    public string lpszClassName;
  }
}
