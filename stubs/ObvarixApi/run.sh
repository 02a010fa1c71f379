#!/usr/bin/env bash
# Stand-in do OBVARIX API e do SOAP loadACRs do CTM (http://127.0.0.1:5080/).
# Uso: bash stubs/ObvarixApi/run.sh start|stop
#   start: compila se preciso, sobe em segundo plano (pid e log em .run/) e espera responder em api/versao.
#   stop:  para o processo do pid gravado.
set -u
dir="$(cd "$(dirname "$0")" && pwd)"
run="$(cd "$dir/../.." && pwd)/.run"
pidf="$run/obvarixapi.pid"
log="$run/obvarixapi.log"
dll="$dir/bin/Release/net10.0/ObvarixApi.dll"
mkdir -p "$run"

vivo() { [ -f "$pidf" ] && kill -0 "$(cat "$pidf")" 2>/dev/null; }

responde() {
  { exec 3<>/dev/tcp/127.0.0.1/5080; } 2>/dev/null || return 1
  printf 'GET /api/versao HTTP/1.0\r\nHost: 127.0.0.1\r\n\r\n' >&3
  local linha; read -r -t 5 linha <&3; exec 3<&-
  [[ "$linha" == *" 200 "* ]]
}

case "${1:-}" in
  start)
    if vivo && responde; then echo "ObvarixApi ja no ar (pid $(cat "$pidf"))."; exit 0; fi
    if [ ! -f "$dll" ] || [ -n "$(find "$dir" -maxdepth 1 -newer "$dll" \( -name '*.cs' -o -name '*.csproj' \))" ]; then
      dotnet build "$dir/ObvarixApi.csproj" -c Release -nologo -v q >"$run/obvarixapi-build.log" 2>&1 ||
        { cat "$run/obvarixapi-build.log"; echo "ObvarixApi: falha na compilacao."; exit 1; }
    fi
    DOTNET_CLI_TELEMETRY_OPTOUT=1 setsid nohup dotnet "$dll" >"$log" 2>&1 </dev/null &
    echo $! >"$pidf"
    for _ in $(seq 60); do
      if responde; then echo "ObvarixApi no ar em http://127.0.0.1:5080/ (pid $(cat "$pidf"), log $log)."; exit 0; fi
      vivo || break
      sleep 0.5
    done
    echo "ObvarixApi nao respondeu; veja $log"; tail -20 "$log"; exit 1
    ;;
  stop)
    if vivo; then
      pid=$(cat "$pidf"); kill "$pid"
      for _ in $(seq 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
      kill -0 "$pid" 2>/dev/null && kill -9 "$pid"
      echo "ObvarixApi parado."
    fi
    rm -f "$pidf"
    ;;
  *) echo "uso: $0 start|stop"; exit 2 ;;
esac
