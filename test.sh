#!/usr/bin/env bash
# Builds everything (the engine stand-in in stubs/engine, the library, both programs and the
# tests, which reference them all) and runs the tests under Mono, in Xvfb for the forms.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
    tests/bin/Debug/net48/ActiveDjConsoleNetApi.Tests.dll -noshadow -noappdomain
