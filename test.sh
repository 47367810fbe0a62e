#!/usr/bin/env bash
# Installs what the build and the tests need, builds every project and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
pkgs="mono-devel libgdiplus xvfb xauth fonts-wqy-microhei poppler-utils tesseract-ocr tesseract-ocr-chi-sim libimage-exiftool-perl"
if [ "$(id -u)" = 0 ] && ! dpkg -s $pkgs >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $pkgs >/dev/null
fi
dotnet build PictureOcr.slnx -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
xvfb-run -a mono "$runner" tests/bin/Debug/Tests.dll -noshadow -noappdomain -maxthreads 1 "$@"
