#!/usr/bin/env bash
# Starts the stand-ins (stubs/services.sh), builds the host and runs it under Xvfb (the RTF
# conversion creates a WinForms RichTextBox). The service listens at the address in host/App.config.
set -euo pipefail
cd "$(dirname "$0")/.."
bash stubs/services.sh
dotnet build host/AltaVel.Host.csproj -nologo -v q -o host/bin/out
exec xvfb-run -a mono host/bin/out/AltaVel.Host.exe
