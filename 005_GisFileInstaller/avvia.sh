#!/usr/bin/env bash
# Starts the installer (GisFileInstaller.exe, built by `dotnet build`) under Mono and Xvfb.
# Kostants reads the Windows version from HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion,
# a host value that Mono's registry lacks: this run gets a registry of its own that holds it
# (CurrentVersion, default 6.1; set WINDOWS_VERSION to change it). TEMP, the Windows temp
# folder variable the code builds its paths from, is set too when missing.
set -euo pipefail
qui="$(cd "$(dirname "$0")" && pwd)"
export MONO_REGISTRY_PATH="$(mktemp -d)"
trap 'rm -rf "$MONO_REGISTRY_PATH"' EXIT
chiave="$MONO_REGISTRY_PATH/LocalMachine/software/microsoft/windows nt/currentversion"
mkdir -p "$chiave"
printf '<values>\n<value name="CurrentVersion"\ntype="string">%s</value>\n</values>\n' "${WINDOWS_VERSION:-6.1}" > "$chiave/values.xml"
export TEMP="${TEMP:-${TMPDIR:-/tmp}}"
export MONO_IOMAP=all
xvfb-run -a mono "$qui/bin/Debug/GisFileInstaller.exe" "$@"
