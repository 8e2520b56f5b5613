#!/usr/bin/env bash
# Builds TCPEchoClient, runs it against stubs/echo_server.py, then with nothing listening.
cd "$(dirname "$0")/.." || exit 1
dotnet build -nologo -v q || exit 1
client=bin/Debug/net10.0/TCPEchoClient.dll
passed=0 failed=0
check() { local name=$1; shift; if "$@"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $name"; fi; }
has() { grep -qF -- "$1" <<<"$out"; }

python3 stubs/echo_server.py & server=$!
until (exec 3<>/dev/tcp/127.0.0.1/6789) 2>/dev/null; do kill -0 $server || exit 1; sleep 0.1; done
out=$(printf 'hello echo\n\n' | dotnet $client 2>&1)
check "prints Client ready" has "Client ready"
check "prints the echoed line" has "Server: hello echo"
kill $server; wait $server 2>/dev/null

out=$(dotnet $client </dev/null 2>&1); code=$?
check "exits non-zero with nothing listening" [ $code -ne 0 ]
check "reports SocketException" has SocketException

echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
