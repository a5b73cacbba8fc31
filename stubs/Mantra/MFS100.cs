// Stand-in for the MANTRA MFS100 fingerprint scanner SDK (namespaces MANTRA.MFS100 and
// Mantra.MFS100.Net). The program's files only import these namespaces and call nothing in them,
// so each namespace holds one empty type and no scanner is ever reported.
namespace MANTRA.MFS100
{
    /// <summary>No scanner is connected here; nothing in the program calls the device.</summary>
    public static class MFS100Device { }
}

namespace Mantra.MFS100.Net
{
    /// <summary>No scanner is connected here; nothing in the program calls the device.</summary>
    public static class MFS100NetDevice { }
}
