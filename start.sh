#!/usr/bin/env bash
# Starts Cyritro on this machine: builds it, points the app at the gateway stand-in (when its
# settings are missing), starts the gateway beside the app and the app in the start host.
# Type host commands (screen, tap ID, ...) here; type gateway sentences with
#   echo '1,0,501,T,101500 131226,7,0,0,0,0,,,Hello driver' > droid-data/gateway.in
# and read what the gateway received and sent in droid-data/gateway.log.
set -euo pipefail
cd "$(dirname "$0")"
data=${CYRITRO_DATA:-droid-data}
if ! command -v mono >/dev/null 2>&1; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete
fi
dotnet build Cyritro.sln -nologo -v q -clp:ErrorsOnly >&2
config=$data/sdcard/nw/config/mnav.txt
if [ ! -f "$config" ]; then
	mkdir -p "${config%/*}"
	printf '[Main]\ndevid=40\n[Qube]\nIpAddr=127.0.0.1\n' > "$config"
fi
# The unit's diagnostics settings turn the DVIR feature on.
[ -f "${config%/*}/diag.txt" ] || printf '[FeatureEnabledListener]\nFeatureStateDvir=1\n' > "${config%/*}/diag.txt"
rm -f "$data/gateway.in"
mkfifo "$data/gateway.in"
exec 3<>"$data/gateway.in"
mono stubs/Gateway/bin/Debug/net48/Gateway.exe <&3 > "$data/gateway.log" 2>&1 &
gateway=$!
trap 'kill $gateway 2>/dev/null; rm -f "$data/gateway.in"' EXIT
mono stubs/DroidHost/bin/Debug/net48/DroidHost.exe 001_Cyritro/bin/Debug/net48/Cyritro.dll --data "$data"
