#!/usr/bin/env bash
# Builds the program and its stand-ins, runs the tests, or starts the program, under Mono.
#   ./run.sh build    builds the program and the stand-ins of stubs/
#   ./run.sh test     builds, then runs the tests with the services stand-in
#   ./run.sh start    builds, then starts the program with the services stand-in
# Without a display, Xvfb and a window manager are started for the run.
set -euo pipefail
cd "$(dirname "$0")"
top=$(pwd)
out="$top/src/bin/Debug"
run="$top/run"

build() {
    dotnet build src -c Debug -nologo -v q
    dotnet build stubs/mono-webkit -c Debug -o "$out" -nologo -v q
    gcc -shared -fPIC -o "$out/liburlmon.so" stubs/urlmon/urlmon.c
    mcs -nologo -out:stubs/services/updater.exe stubs/updater/Updater.cs
}

# The environment of shared/DESIGN.md: the folder standing in for the C: drive with its Program
# Files, Mono's path mapping and browser engine, the services stand-in as proxy, and a display.
environment() {
    mkdir -p "$run/C:\\/Program Files" "$run/services"
    # "C:\dir\file" reaches the folder through the link "C:" (backslashes read as slashes).
    ln -sfn 'C:\' "$run/C:"
    export SERVICES_DIR="$run/services" RUN_DIR="$run" PROGRAMFILES="$run/C:\\/Program Files"
    export PATH="$top/stubs/explorer:$top/stubs/browser:$PATH"
    cd "$run"
    export MONO_IOMAP=case MONO_BROWSER_ENGINE=webkit
    local port=${SERVICES_PORT:-18080}
    python3 "$top/stubs/services/services.py" "$port" "$run/services" > "$run/services.log" 2>&1 &
    pids=$!
    for _ in $(seq 50); do grep -q ready "$run/services.log" 2>/dev/null && break; sleep 0.2; done
    export http_proxy=http://127.0.0.1:$port https_proxy=http://127.0.0.1:$port no_proxy=
    if [ -z "${DISPLAY:-}" ]; then
        export DISPLAY=:${DISPLAY_NUMBER:-77}
        Xvfb "$DISPLAY" -screen 0 1024x768x24 -nolisten tcp > /dev/null 2>&1 &
        pids="$pids $!"
        sleep 1
        openbox > /dev/null 2>&1 &
        pids="$pids $!"
        sleep 1
        # The system tray that holds the program's icon.
        trayer --edge bottom --align right --widthtype request --height 24 > /dev/null 2>&1 &
        pids="$pids $!"
        sleep 1
    fi
    trap 'kill $pids 2> /dev/null || true' EXIT
}

case "${1:-}" in
    build)
        build
        ;;
    test)
        build
        dotnet build tests -c Debug -nologo -v q
        cp "$out/liburlmon.so" "$out/mono-webkit.dll" tests/bin/Debug/
        environment
        mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
            "$top/tests/bin/Debug/CrystalX.Tests.dll" -parallel none -noshadow -noappdomain "${@:2}" | tee "$run/tests.log" || true
        # Judged by the runner's summary: Mono's WinForms may fail in its finalizers at exit.
        sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' "$run/tests.log" |
            awk '{ passed = $1 - $2 - $3; failed = $2 + $3; found = 1 }
                 END { if (!found) { print "tests: the runner gave no summary"; exit 1 }
                       print "tests: " passed " passed, " failed " failed"; exit (failed > 0) }'
        ;;
    start)
        build
        environment
        # The startup folder every Windows profile has (Start with Windows copies the program there).
        mkdir -p "${XDG_CONFIG_HOME:-$HOME/.config}/Microsoft/Windows/Start Menu/Programs/Startup"
        mono "$out/Crystal X.exe"
        ;;
    *)
        echo "usage: $0 build|test|start" >&2
        exit 2
        ;;
esac
