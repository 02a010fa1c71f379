#!/usr/bin/env bash
# Sobe o OBVARIX numa máquina nova (Debian, como root) e espera o site responder em http://127.0.0.1:8080/.
# Pode ser chamado de novo: o que já está no ar fica como está. tools/stop.sh para tudo.
#   - instala os pacotes (tools/install.sh) e compila a solução se faltar ou estiver velha;
#   - PostgreSQL + substituto do SQL Server (tools/db.sh) e substituto da API (stubs/ObvarixApi/run.sh), se existirem;
#   - correio: python3-aiosmtpd em 127.0.0.1:2525, cada mensagem vira um arquivo em .run/mail/new/ (Maildir);
#   - mono-fastcgi-server4 em 127.0.0.1:9001 com o site 001_OBVARIXWeb/src;
#   - nginx (tools/nginx.conf) em 127.0.0.1:8080.
set -e
cd "$(dirname "$0")/.."
raiz=$(pwd)
site="$raiz/001_OBVARIXWeb/src"
run="$raiz/.run"
export MONO_IOMAP=all

vivo() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }

bash tools/install.sh

# Compila se a dll do site falta ou se algum fonte é mais novo que ela.
dll="$site/bin/OBVARIX.Web.dll"
if [ ! -f "$dll" ] || [ -n "$(find 00*_OBVARIX* stubs/AjaxControlToolkit stubs/System.Web.DataVisualization -newer "$dll" \( -name '*.cs' -o -name '*.csproj' \) -not -path '*/obj/*' -not -path '*/bin/*' 2>/dev/null | head -1)" ]; then
  dotnet build OBVARIX.slnx -nologo -v q
fi

mkdir -p "$run/nginx" "$run/mono" "$run/mail/tmp" "$run/mail/new" "$run/mail/cur"
# Pastas que o site grava (StatusSistema confere; UtilWeb.ObterLogo grava o logo em Images e ASP/imagens).
mkdir -p "$site/Images" "$site/ASP/imagens" "$site/log" "$site/TempImages"
# O código procura "Bin/OBVARIX.Web.dll"; no Linux o nome da pasta distingue maiúsculas.
[ -e "$site/Bin" ] || ln -s bin "$site/Bin"

[ -f tools/db.sh ] && bash tools/db.sh start
[ -f stubs/ObvarixApi/run.sh ] && bash stubs/ObvarixApi/run.sh start

if ! vivo "$run/mail.pid"; then
  setsid nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$run/mail" \
    > "$run/mail.log" 2>&1 < /dev/null &
  echo $! > "$run/mail.pid"
fi

if ! vivo "$run/mono/fastcgi.pid"; then
  # Arquivos que o Mono compila (marcações, App_GlobalResources) ficam em .run/mono/tmp, limpos a cada início.
  rm -rf "$run/mono/tmp"; mkdir -p "$run/mono/tmp"
  TMPDIR="$run/mono/tmp" setsid nohup fastcgi-mono-server4 "/applications=/:$site/" /socket=tcp:127.0.0.1:9001 \
    "/logfile=$run/mono/fastcgi.log" /loglevels=Standard > "$run/mono/saida.log" 2>&1 < /dev/null &
  echo $! > "$run/mono/fastcgi.pid"
fi

if ! vivo "$run/nginx/nginx.pid"; then
  nginx -p "$raiz/" -c "$raiz/tools/nginx.conf"
fi

# Espera o site (a primeira página compila as marcações e pode demorar).
for i in $(seq 1 180); do
  codigo=$(curl -s -o /dev/null -w '%{http_code}' -m 60 http://127.0.0.1:8080/Default.aspx || true)
  case "$codigo" in
    200|302) echo "site no ar: http://127.0.0.1:8080/"; exit 0 ;;
  esac
  sleep 1
done
echo "o site não respondeu em http://127.0.0.1:8080/ (veja .run/mono/ e .run/nginx/)" >&2
exit 1
