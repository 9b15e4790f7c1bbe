using System.Runtime.InteropServices;

namespace ResourceServer
{
  /// <summary>
  /// Event interface that ResourceServer offers its COM clients; the server raises no events, so
  /// it declares none.
  /// </summary>
  [ComVisible(true)]
  [Guid("D77A737E-E0B6-4A1B-8467-FF5D3920F683")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ResourceServerEvents
  {
  }
}
