#!/usr/bin/env bash
# Builds everything and runs all tests under Xvfb; prints "N passed, N failed" and fails on a failure.
set -u
cd "$(dirname "$0")/.."
dotnet build BaseLinker.sln -nologo -v q || exit 1
out=$(mktemp -d)
export MONO_IOMAP=all
# The runner runs from the tests' own folder, without an extra app domain, so the stand-ins find their files there.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* tests/bin/Debug/net48/
timeout 1500 xvfb-run -a -s "-screen 0 1600x1000x24" mono --debug tests/bin/Debug/net48/xunit.console.exe \
  tests/bin/Debug/net48/BaseLinker.Tests.dll -noappdomain -parallel none -xml "$out/results.xml" "$@"
code=$?
if [ -f "$out/results.xml" ]; then
  python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
PY
else
  echo "0 passed, 1 failed"
fi
exit $code
