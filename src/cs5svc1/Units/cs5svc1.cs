/*
 * Unit class whose empty static constructor TDataChunk forces to run.
 */
namespace cs5svc1.Units
{
  using System.Windows.Forms;
  using global::cs5svc1;
  using Borland.Delphi;


  public class cs5svc1 {
    static cs5svc1() {
    }
  }
}
