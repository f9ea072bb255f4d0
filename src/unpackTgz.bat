@echo off
rem Unpacks an error log file (.errors: a gzip'd tar whose top folder is ErrorLog) into the tool's
rem working folder, %LOCALAPPDATA%\FieldServiceTool (UserSettings.AppPath), where ErrorViewer lists it.
rem 7za (as for .pkparams files) ungzips the file to its output, and a second 7za untars that.
rem Usage: unpackTgz.bat "FILE"
set "appPath=%LOCALAPPDATA%\FieldServiceTool"
7za x -so "%~1" | 7za x -si -ttar -y -o"%appPath%" >nul
