#!/bin/sh
# Starts COM Manager from build/ with the stand-ins in stubs/, set up as their installers would:
# the registry (kept in registry/) names the stand-ins' folder as the com0com and hub4com folder.
here=$(cd "$(dirname "$0")" && pwd)
bin=$here/build
[ -f "$bin/ComManager.exe" ] || dotnet build "$here/ComManager.slnx" || exit 1
seed() {
    mkdir -p "$here/registry/LocalMachine/$1"
    echo "<values><value name=\"$2\" type=\"string\">$bin</value></values>" > "$here/registry/LocalMachine/$1/values.xml"
}
seed software/com0com Install_Dir
seed software/alrenix/seriptoolkit hub4comPath
cd "$bin" && MONO_REGISTRY_PATH="$here/registry" LD_PRELOAD="$bin/libmodemlines.so" MONO_HELP_VIEWER=xchm exec mono ComManager.exe
