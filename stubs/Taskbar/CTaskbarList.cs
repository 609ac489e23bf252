// Stand-in for the Windows shell's TaskbarList COM class (CLSID 56FDF344-FD6D-11d0-958A-006097C9A090),
// whose ITaskbarList3 interface the main window (G0002_Main, nested interface ITaskbarList3) uses to
// put an overlay icon on its taskbar button. Mono on Linux has no Windows taskbar and no COM class
// to create, so this is a plain class that implements nothing: the main window's cast
// (ITaskbarList3)(object)new CTaskbarList() throws InvalidCastException inside its own try/catch,
// and no overlay is set, as on a Windows without a taskbar.
namespace DrawingManagement.Window
{
    public class CTaskbarList
    {
    }
}
