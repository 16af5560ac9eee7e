namespace Inputdlg.Units
{
  /// <summary>
  /// Holder for the unit's static initialization; Inputbox forces its class constructor to run
  /// before the form is used.
  /// </summary>
  public class Inputdlg {
    static Inputdlg() {
    }
  }
}
