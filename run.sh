#!/usr/bin/env bash
# Builds the program and starts it under Mono from its output folder, which holds Recursos.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/AplicacionGenerica.csproj -v q -nologo -clp:"ErrorsOnly;NoSummary"
# Mono's SerialPort opens the ECU stand-in's pseudo-terminal only with this shim (stubs/ptyshim).
mkdir -p stubs/ptyshim/bin
gcc -shared -fPIC -o stubs/ptyshim/bin/ptyshim.so stubs/ptyshim/ptyshim.c -ldl
export LD_PRELOAD="$PWD/stubs/ptyshim/bin/ptyshim.so"
cd src/bin/Debug/net48
# The program reads Recursos\... with backslashes. MONO_IOMAP maps them for files and folders;
# Image.FromFile is not mapped, so each file gets a link named by its backslash path.
find Recursos -type f | while read -r f; do ln -sfn "$PWD/$f" "${f//\//\\}"; done
MONO_IOMAP=all exec mono AplicacionGenerica.exe
