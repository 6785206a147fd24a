// Stand-in for the Flash player's COM interop assembly (Interop.ShockwaveFlashObjects.dll). The
// project uses none of its types; the creator only copies the file beside each screensaver.
namespace ShockwaveFlashObjects
{
}
