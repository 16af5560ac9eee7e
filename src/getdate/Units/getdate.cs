namespace getdate.Units
{
  /// <summary>
  /// Holder for the unit's static initialization; Tgetdate forces its class constructor to run
  /// before the form is used.
  /// </summary>
  public class getdate {
    static getdate() {
    }
  }
}
