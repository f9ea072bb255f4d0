#!/bin/bash
# Stands in for src/unpackTgz.bat, the Windows batch ErrorViewer runs: unpacks the given .errors file
# (a gzip'd tar whose top folder is ErrorLog) into the tool's working folder, UserSettings.AppPath.
# Under Mono that is LocalApplicationData ($XDG_DATA_HOME, else ~/.local/share) plus FieldServiceTool.
# The copy of the batch in the build output is not executable, so Mono runs this one from PATH.
# Usage: unpackTgz.bat FILE
appPath="${XDG_DATA_HOME:-$HOME/.local/share}/FieldServiceTool"
7za x -so "$1" | 7za x -si -ttar -y -o"$appPath" >/dev/null
