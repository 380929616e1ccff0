#!/usr/bin/env bash
# Starts the ECU stand-in behind the pseudo serial port /dev/ttyUSB7, a name that Mono's
# SerialPort.GetPortNames() lists:  stubs/ecu/run.sh [model] [version]  (R 1.00 when not given).
# ECU_PUERTO names another port. It runs until stopped (Ctrl+C).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ecu.csproj -v q -nologo -clp:"ErrorsOnly;NoSummary" >&2
exec socat PTY,link="${ECU_PUERTO:-/dev/ttyUSB7}",raw,echo=0 EXEC:"mono $PWD/bin/Debug/net48/ecu.exe ${1:-R} ${2:-1.00}"
