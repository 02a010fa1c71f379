#!/usr/bin/env bash
# Instala, a partir dos pacotes do Debian, o que o OBVARIX precisa para compilar, testar e rodar.
set -e
need=""
for p in mono-complete mono-fastcgi-server4 nginx-light python3-aiosmtpd postgresql curl; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -q >/dev/null
  apt-get install -y -q $need >/dev/null
fi
