#!/usr/bin/env bash
# Not a stand-in: makes the machine's real printing system ready, Debian's CUPS with the
# cups-pdf printer ("PDF", writing each job as a PDF file under the user's ~/PDF) as the
# default printer, when CUPS is installed. Printing needs root to start the scheduler.
command -v cupsd >/dev/null || exit 0
lpstat -r >/dev/null 2>&1 || { cupsd; sleep 1; }
if ! lpstat -p PDF >/dev/null 2>&1; then
  lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
  lpadmin -d PDF
fi
