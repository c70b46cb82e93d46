#!/bin/bash
# Builds every project, the WPF client included, then runs the tests.
set -e
cd "$(dirname "$0")"
dotnet build Projecturo.slnx
dotnet test Projecturo.slnx --no-build
