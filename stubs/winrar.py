#!/usr/bin/env python3
# Stands in for WinRAR, the archiver that /inadmin/backup.aspx runs through the registry key
# WinRAR.ZIP\shell\cmd\command (scripts/start.sh registers this file there).
# "winrar.py a <archive> <file>" writes <archive> in the working directory: a zip holding <file>.
import os, sys, zipfile

command, archive, name = sys.argv[1:4]
with zipfile.ZipFile(archive, "w", zipfile.ZIP_DEFLATED) as z:
    z.write(name, os.path.basename(name))
