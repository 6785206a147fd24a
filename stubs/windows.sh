#!/bin/sh
# Stand-in for what Windows always has and this machine lacks, for the programs in bin/. Run it
# from bin/ in front of the command to start, for example: ../stubs/windows.sh mono ScreenSaverCreator.exe
# - The system folder: C:\Windows\System32 is the folder of that name in the working folder, onto
#   which MONO_IOMAP=all maps the code's backslash paths. It holds the two Flash interop DLLs, as a
#   Windows system does once one screensaver is installed. Mono's File.Exists doesn't map backslash
#   paths, so links under the unmapped names let Build see them there and not copy them again.
# - The HKCU "Control Panel\Desktop" key, in Mono's registry.
# - The Windows API: libuser32.so (stubs/user32/user32.c), found by name for user32 and preloaded
#   for kernel32, which Mono binds to the runtime itself.
bin=$(cd "$(dirname "$0")/../bin" && pwd)
mkdir -p "C:/Windows/System32" "$HOME/.mono/registry/CurrentUser/control panel/desktop"
for dll in AxInterop.ShockwaveFlashObjects.dll Interop.ShockwaveFlashObjects.dll; do
	cp -n "$bin/$dll" "C:/Windows/System32/$dll"
	ln -sfn "C:/Windows/System32/$dll" "C:\\Windows\\System32\\$dll"
done
export MONO_IOMAP=all LD_PRELOAD="$bin/libuser32.so" LD_LIBRARY_PATH="$bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
exec "$@"
