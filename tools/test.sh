#!/usr/bin/env bash
# Instala o que falta, compila a solucao e roda todos os testes (xunit sob Mono).
# Termina com a linha "N passed, N failed" e sai com erro se algo falhar.
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
bash tools/install.sh || { echo "0 passed, 1 failed"; exit 1; }
if ! dotnet build OBVARIX.slnx -nologo -v q; then
  echo "0 passed, 1 failed"; exit 1
fi
# Sobe o banco, os substitutos e o site (tools/start.sh); para no fim o que este teste subiu.
ja_no_ar=0
(exec 3<>/dev/tcp/127.0.0.1/8080) 2>/dev/null && ja_no_ar=1
if ! bash tools/start.sh; then
  [ "$ja_no_ar" -eq 1 ] || bash tools/stop.sh >/dev/null 2>&1
  echo "0 passed, 1 failed"; exit 1
fi
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
xml=$(mktemp)
mono "$runner" tests/bin/Debug/net48/OBVARIX.Tests.dll -xml "$xml" -noshadow -parallel none
total=$(grep -o 'total="[0-9]*"' "$xml" | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' "$xml" | head -1 | tr -dc 0-9)
errors=$(grep -o 'errors="[0-9]*"' "$xml" | head -1 | tr -dc 0-9)
skipped=$(grep -o 'skipped="[0-9]*"' "$xml" | head -1 | tr -dc 0-9)
failed=$(( ${failed:-0} + ${errors:-0} ))
passed=$(( ${total:-0} - failed - ${skipped:-0} ))
# Sem o relatório do xunit (o executor caiu) conta como uma falha.
[ -n "$total" ] || failed=1
rm -f "$xml"
[ "$ja_no_ar" -eq 1 ] || bash tools/stop.sh >/dev/null 2>&1
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$passed" -gt 0 ]
