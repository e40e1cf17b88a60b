#!/bin/bash
# Starts Prospector: the stand-in server (stubs/EbayServer) and `mono Prospector.exe` under Xvfb.
# Plain http goes through the stand-in (http_proxy; the program's own local pages stay direct: no_proxy), and the
# eBay API server setting (appSetting ApiServerUrl in Prospector.exe.config) is pointed at it.
# usage: 006_Prospector/start.sh [PORT] [Prospector arguments]   (PORT of the stand-in, default 8085)
# The mail stand-in (SMTP) listens on MAIL_PORT (default PORT+1) and stores what it receives in bin/.../mail/;
# point the SMTP settings (new-listing notification settings) at 127.0.0.1 and that port.
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-8085}; shift || true
bin=$here/bin/Debug/net48
server=$here/../stubs/EbayServer/bin/Debug/net48/EbayServer.exe
[ -f "$bin/Prospector.exe" ] || dotnet build "$here/Prospector.csproj"
[ -f "$server" ] || dotnet build "$here/../stubs/EbayServer/EbayServer.csproj"
mono "$server" "$port" "" "${MAIL_PORT:-$((port+1))}" "$bin/mail" &
spid=$!
trap 'kill $spid 2>/dev/null' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
sed -i "s|key=\"ApiServerUrl\" value=\"[^\"]*\"|key=\"ApiServerUrl\" value=\"http://127.0.0.1:$port/ws/api.dll\"|" "$bin/Prospector.exe.config"
# Help > E-mail Moxie Proxy: the maker's mail server settings (MakerMailServer, MakerMailPort) point at the mail stand-in
sed -i -e "s|key=\"MakerMailServer\" value=\"[^\"]*\"|key=\"MakerMailServer\" value=\"127.0.0.1\"|" \
  -e "s|key=\"MakerMailPort\" value=\"[^\"]*\"|key=\"MakerMailPort\" value=\"${MAIL_PORT:-$((port+1))}\"|" "$bin/Prospector.exe.config"
export http_proxy=http://127.0.0.1:$port no_proxy=127.0.0.1,localhost
# Help > Contents: Mono's Help.ShowHelp runs this help viewer stand-in
export MONO_HELP_VIEWER=$here/../stubs/WindowsHost/helpviewer
# Yes to the maker's update: the Update Assistant (UpdateAsst.exe beside Prospector.exe) asks the stand-in for its update
# description (ZALVOTRA_UPDATE_URL), runs the Windows stand-ins (msiexec.exe, explorer.exe) and shares one registry with them
export ZALVOTRA_UPDATE_URL=http://127.0.0.1:$port/utility/TaldeZa-Enterprise/TaldeZa-Enterprise.xml
export PATH=$here/../stubs/WindowsHost:$PATH MONO_REGISTRY_PATH=$bin/registry
cd "$bin"
xvfb-run -a -s "-screen 0 1280x1024x24" mono Prospector.exe "$@"
